/*
 * Drives the car pick screen: arrow buttons cycle one visible car with wraparound, and Update
 * mirrors the shown car's price, the stored cash and its unlocked state into text and the buy and
 * lock buttons each frame. Buying or a finished rewarded ad changes the cash kept in PlayerPrefs
 * under TotalReward, and unlocks are stored as a "Car" + index flag of 1. Selecting an unlocked
 * car slides the level panel in, calls its Init and then tucks this screen's buttons away.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GunSelection : MonoBehaviour
{

    public GameObject[] Cars;

    int Currentindex;
    bool IscurrentPersonLocked;

    int Totalscore;
    /// <summary>
    /// Prices per car index; Cars must not hold more entries than this array, since the same index
    /// reads both.
    /// </summary>
    int[] gunPoints;
    int shownCarIndex;
    public AudioClip buttonClick;

    public Transform buybutton, lockbutton;

    public Text carselectiontext;
    public Text totalcashyouhave;

    public Transform loading, notHaveCash;

    public Transform LevelSelection;

    public GameObject buttons;

    // Use this for initialization
    void Start()
    {
        shownCarIndex = 0;
        Time.timeScale = 1;

        gunPoints = new int[] { 0, 600, 800 };

        IscurrentPersonLocked = false;

        Currentindex = 0;

        // Car 0 is marked unlocked on every start, so the first car is always selectable.
        PlayerPrefs.SetInt("Car" + shownCarIndex, 1);
    }

    void Update()
    {
        carselectiontext.text = gunPoints[shownCarIndex].ToString();
        // This shows the value read on the previous frame; Totalscore stays 0 until the first
        // Update reads TotalReward.
        totalcashyouhave.text = Totalscore.ToString();

        Totalscore = PlayerPrefs.GetInt("TotalReward");
        if (PlayerPrefs.GetInt("Car" + shownCarIndex) == 1)
        {
            IscurrentPersonLocked = false;
            // Only an unlocked car is saved as the choice, as a 1-based string: index 0 is stored
            // as "1".
            PlayerPrefs.SetString("Carname", (Currentindex + 1).ToString());
        }
        else
        {
            IscurrentPersonLocked = true;
        }

        buybutton.gameObject.SetActive(IscurrentPersonLocked);
        lockbutton.gameObject.SetActive(IscurrentPersonLocked);

    }

    public void RightButtonClicked()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClick);
        Cars[Currentindex].gameObject.SetActive(false);
        // Past the last car the index wraps to 0; LeftButtonClick wraps from 0 to Cars.Length - 1
        // the same way.
        if (Currentindex < Cars.Length - 1)
        {
            Currentindex++;
        }
        else
        {
            Currentindex = 0;
        }

        Cars[Currentindex].gameObject.SetActive(true);
        PlayerPrefs.SetString("Carname", (Currentindex + 1).ToString());
        // Update reads the price and lock state through shownCarIndex, so it must follow Currentindex.
        shownCarIndex = Currentindex;
    }

    public void LeftButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClick);
        Cars[Currentindex].gameObject.SetActive(false);
        if (Currentindex >= 1)
        {
            Currentindex--;
        }
        else
        {
            Currentindex = Cars.Length - 1;
        }
        Cars[Currentindex].gameObject.SetActive(true);
        PlayerPrefs.SetString("Carname", (Currentindex + 1).ToString());
        shownCarIndex = Currentindex;
    }

    public void SelectButton()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClick);
        if (!IscurrentPersonLocked)
        {
            CharacterShow(false);
            // Cars are hidden before the level panel slides to the origin over 0.6 s; its Init and
            // BackButton_click run only once the slide ends.
            LeanTween.move(LevelSelection.GetComponent<RectTransform>(), Vector3.zero, 0.6f).setEase(LeanTweenType.easeSpring).setOnComplete(() =>
             {
                 LevelSelection.GetComponent<LevelSelectionScript>().Init();

                 BackButton_click();

             });
        }

    }

    public void BuyButton()
    {

        GetComponent<AudioSource>().PlayOneShot(buttonClick);
        CheckLocked(Currentindex);
    }
    void CheckLocked(int current)
    {

        // Compares against Totalscore, the copy Update last read. Example: 1000 cash buying index
        // 2 (800) leaves TotalReward at 200 and sets Car2 to 1; with 700 nothing changes.
        if (Totalscore >= gunPoints[current])
        {
            PlayerPrefs.SetInt("TotalReward", PlayerPrefs.GetInt("TotalReward") - gunPoints[current]);
            PlayerPrefs.SetInt("Car" + current, 1);
        }

    }
    public void WatchVideoEarnCash()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClick);
        StartCoroutine(adstest.Instance.ShowRewardedAd(CallBack));
      

    }

    void CallBack(ShowResult result)
    {


        // Only a Finished result pays out 1000; every other result is ignored.
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("TotalReward", PlayerPrefs.GetInt("TotalReward") + 1000);
           

        }
    }
    public void Init()
    {
       


        // The buttons rise to y 70 and only then scale back to full size, while the current car is
        // shown at once.
        LeanTween.move(buttons.GetComponent<RectTransform>(), new Vector3(0, 70f, 0f), 0.6f).setEase(LeanTweenType.easeSpring).setOnComplete(() =>
        {

            LeanTween.scale(buttons.GetComponent<RectTransform>(), new Vector3(1f, 1f, 1f), 0.6f).setEase(LeanTweenType.easeSpring);

        });

        Cars[Currentindex].gameObject.SetActive(true);

    }
    public void BackButton_click()
    {
        LeanTween.move(buttons.GetComponent<RectTransform>(), new Vector3(0, -64f, 0f), 0.7f).setOnComplete(() =>
        {
            LeanTween.scale(buttons.GetComponent<RectTransform>(), new Vector3(0.5f, 0.5f, 0.5f), 0.6f).setEase(LeanTweenType.easeSpring);
        });
        CharacterShow(false);
    }
    void CharacterShow(bool toggle)
    {

        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].gameObject.SetActive(toggle);
        }
    }
}
