// Stand-ins for the asset-store packages the level scripts use: Invector's character, of which the game
// reads only the health, and the helicopter controller that HeliPath steers.
using UnityEngine;

namespace Invector
{
    public class vCharacter : MonoBehaviour
    {
        public float currentHealth, maxHealth = 100;
    }
}

namespace Invector.vItemManager { }

public class HelicopterController : MonoBehaviour
{
    public float speed = 50, turnSpeed = 90;

    // Turns about y by turn and flies ahead by forward, both scaled by the rates, at a steady height.
    public void OnKeyPressed(float lift, float forward, float turn)
    {
        transform.Rotate(new Vector3(0, turn * turnSpeed * Time.deltaTime, 0));
        transform.position += transform.forward * (forward * speed * Time.deltaTime);
    }
}
