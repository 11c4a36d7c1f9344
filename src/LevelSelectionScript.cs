/*
 * Runs the level picker: it keeps an unlocked-level count from PlayerPrefs "levels", shows lock
 * overlays on the rest, records the tapped level and, on Play, loads that level's scene only if it
 * is unlocked. Back slides this panel off to x 1280 and calls the car screen's Init, and the two
 * page buttons swap which of two level panels is on screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour
{

    int unlocklevel;

    public Transform[] locks;

    public GameObject leftPanal, rightPanal, buttons, gangsterSelection;

    public GameObject Loading;

    public AudioClip Click;

    public Text levelTarget, score;

    public Sprite lockedImage;


    int selectedLevel;
    bool move;
    // Use this for initialization
    void Start()
    {


        // A missing or 0 count becomes 1, so the first level is always playable.
        if (PlayerPrefs.GetInt("levels", 0) == 0)
        {
            PlayerPrefs.SetInt("levels", 1);
        }

        unlocklevel = PlayerPrefs.GetInt("levels");
        SetLock();
    }

    public void CheckLevelIslocked(int t)
    {

        GetComponent<AudioSource>().PlayOneShot(Click);

        // No lock check happens here; Play compares selectedLevel, which starts at 0, with
        // unlocklevel.
        selectedLevel = t;
    }

    public void Back()
    {

        GetComponent<AudioSource>().PlayOneShot(Click);

        LeanTween.move(GetComponent<RectTransform>(), new Vector3(1280f, 0f, 0f), 0.6f).setEase(LeanTweenType.easeSpring);
        LeanTween.move(buttons.GetComponent<RectTransform>(), new Vector3(0, -64f, 0f), 0.7f).setOnComplete(() =>
        {
            LeanTween.scale(buttons.GetComponent<RectTransform>(), new Vector3(0.5f, 0.5f, 0.5f), 0.6f).setEase(LeanTweenType.easeSpring);
        });

        gangsterSelection.GetComponent<GunSelection>().Init();
    }

    public void SetLock()
    {
        // Overlays from index unlocklevel on are switched on and none are switched off. Example:
        // with 3 unlocked and 10 locks, locks 3 to 9 show.
        for (int i = unlocklevel; i < locks.Length; i++)
        {
            locks[i].gameObject.SetActive(true);
        }
    }

    public void Left_click()
    {

        if (!move)
        {

            LeanTween.move(leftPanal.GetComponent<RectTransform>(), new Vector3(1280f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
            LeanTween.move(rightPanal.GetComponent<RectTransform>(), new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);

        }
        else
        {

            LeanTween.move(rightPanal.GetComponent<RectTransform>(), new Vector3(1280f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
            LeanTween.move(leftPanal.GetComponent<RectTransform>(), new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);

        }
        // Left_click and Right_click make the same swap keyed on move, so either button alternates
        // the panels: whichever sits at 0 goes to x 1280 and the other comes to 0.
        move = !move;
    }


    public void Right_click()
    {


        if (move)
        {
            LeanTween.move(rightPanal.GetComponent<RectTransform>(), new Vector3(1280f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
            LeanTween.move(leftPanal.GetComponent<RectTransform>(), new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
        }
        else
        {
            LeanTween.move(leftPanal.GetComponent<RectTransform>(), new Vector3(1280f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
            LeanTween.move(rightPanal.GetComponent<RectTransform>(), new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeSpring);
        }
        move = !move;
    }

    public void Play()
    {
        GetComponent<AudioSource>().PlayOneShot(Click);
        // selectedLevel is 0-based, so with unlocklevel 2 only levels 0 and 1 pass.
        if (selectedLevel < unlocklevel)
        {
            adstest.Instance.ShowAdmobInterstitial();
            adstest.Instance.HideBannerAd();

            LeanTween.alphaCanvas(Loading.GetComponent<CanvasGroup>(), 1f, 0.5f).setOnComplete(() =>
            {
                // The scene's build index is selectedLevel + 1, loaded once the Loading overlay
                // has faded in over 0.5 s.
                SceneManager.LoadScene(selectedLevel + 1);




            });

        }
    }

    public void Init()
    {
        
        LeanTween.move(buttons.GetComponent<RectTransform>(), new Vector3(0, 70f, 0f), 0.6f).setEase(LeanTweenType.easeSpring).setOnComplete(() =>
        {



            LeanTween.scale(buttons.GetComponent<RectTransform>(), new Vector3(1f, 1f, 1f), 0.6f).setEase(LeanTweenType.easeSpring);



        });
    }

}
