/*
 * Uses the "Rate-US" PlayerPrefs value as a one-shot flag: UpdatePrefs sets it to 1, and the next
 * Start shows the dialog and clears it, so each set shows the dialog once. Both buttons clear the
 * flag and hide the dialog; Rate_US_Now also opens a store page.
 */
using UnityEngine;

public class RateUSDialog : MonoBehaviour
{
    public GameObject rateUSDialog;
    public AudioClip click;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Rate-US") == 1)
        {
            rateUSDialog.gameObject.SetActive(true);
            PlayerPrefs.SetInt("Rate-US", 0);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void UpdatePrefs()
    {
        PlayerPrefs.SetInt("Rate-US", 1);
    }



    public void Rate_US_Now()
    {
        PlayerPrefs.SetInt("Rate-US", 0);
        GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("market://details?id=com.example.coach.bus.driving.offroad.city.academy.school.simulator");

        rateUSDialog.gameObject.SetActive(false);
    }

    public void Rate_US_Later()
    {
        PlayerPrefs.SetInt("Rate-US", 0);
        rateUSDialog.gameObject.SetActive(false);
    }
}
