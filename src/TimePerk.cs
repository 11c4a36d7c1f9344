/*
 * Makes a time pickup: when a Player-tagged collider enters its trigger it passes timeAddon to the
 * GameController on HUD, spawns an effects copy at its pose and destroys itself, so it pays once.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimePerk : MonoBehaviour
{


    public float timeAddon;

    public Text timeShow;
    public Transform effects;
    // Use this for initialization
    void Start()
    {
        timeShow.text = timeAddon.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider collider)
    {

        if (collider.tag == "Player")
        {
            GameObject.Find("HUD").GetComponent<GameController>().TimeAddON(timeAddon);
            Instantiate(effects.gameObject, transform.position, transform.rotation);
            Destroy(gameObject);

        }
    }

}
