/*
 * A pickup that heals a Player-tagged collider entering its trigger by value, capped at maximum
 * health, then destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Invector;
using Invector.vItemManager;

public class vHealthItem : MonoBehaviour
{
    [Tooltip("How much health will be recovery")]
    public float value;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag.Equals("Player"))
        {
            Invector.vCharacter vc = other.GetComponent<Invector.vCharacter>();
            var newHealth = vc.currentHealth + value;
            // At full health the pickup is left in place for later; with current 90, max 100 and
            // value 25, newHealth 115 is clamped to 100.
            if(vc.currentHealth < vc.maxHealth)
            {
                vc.currentHealth = Mathf.Clamp(newHealth, 0, vc.maxHealth);
                Destroy(gameObject);
            }
        }
    }
}
