/*
 * Runs the main menu: on load it slides the menu in, starts the ad services through
 * adstest.Instance and shows a banner, and the Play button slides the car screen in and calls its
 * Init. While gunSelectionOver is true the more-apps, quit, rate and quality handlers do nothing,
 * so the menu behind the car screen stays inert until Back_button clears the flag.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour
{
    public AudioClip click;

    public RectTransform mainContent, qualitylevels;
    public GameObject gangsterSelection, ButtonsPanal;
    /// <summary>
    /// Not serialized, so no saved inspector value is loaded; Awake sets it false.
    /// </summary>
    [System.NonSerialized]
    public bool gunSelectionOver;

    public RectTransform playBgAnimation;

    // Use this for initialization
    void Awake()
    {
        Time.timeScale = 1;
        gunSelectionOver = false;
        LeanTween.rotate(playBgAnimation.GetComponent<RectTransform>(), 360f, 1f).setLoopType(LeanTweenType.clamp);
    }

    void Start()
    {
        LeanTween.move(mainContent, Vector2.zero, 1F).setEase(LeanTweenType.easeInOutElastic);

        adstest.Instance.InitGoogleAdsSDK();

        adstest.Instance.Initunity_videoAd();

        adstest.Instance.InitChartBoost();

        adstest.Instance.ShowAdmobBanner();

        adstest.Instance.initAdmobInterstitial();

    }

    // Update is called once per frame
    void Update()
    {

    }



    public void MoreAppsLink()
    {
        if (!gunSelectionOver)
        {
            GetComponent<AudioSource>().PlayOneShot(click);
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
    }
    public void PlayButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(click);

        LeanTween.move(gangsterSelection.GetComponent<RectTransform>(), Vector3.zero, 0.6f).setEase(LeanTweenType.easeSpring).setOnComplete(() =>
        {
            gangsterSelection.GetComponent<GunSelection>().Init();
        });

        // The flag is set at once, not after the 0.6 s slide, so the menu buttons stop answering
        // during it.
        gunSelectionOver = true;
    }

    public void Onyesclick()
    {
        if (!gunSelectionOver)
        {
            GetComponent<AudioSource>().PlayOneShot(click);
            Application.Quit();
        }
    }

    public void Button_Rateus()
    {
        if (!gunSelectionOver)
        {
            GetComponent<AudioSource>().PlayOneShot(click);
            Application.OpenURL("market://details?id=com.example.army.training.college.elite.commando.school");
        }
    }

    public void QualityModes()
    {
        if (!gunSelectionOver)
        {
            GetComponent<AudioSource>().PlayOneShot(click);
            // Enabling raycasts lets the quality panel take taps while it fades in;
            // ChangeQualitySettings turns them off as it fades out.
            qualitylevels.GetComponent<CanvasGroup>().blocksRaycasts = true;
            LeanTween.alphaCanvas(qualitylevels.GetComponent<CanvasGroup>(), 1f, 1f);
        }
    }

    public void ChangeQualitySettings(int qualitylevel)
    {
        if (!gunSelectionOver)
        {
            // The second argument also applies the level's expensive changes, such as
            // anti-aliasing.
            QualitySettings.SetQualityLevel(qualitylevel, true);
            qualitylevels.GetComponent<CanvasGroup>().blocksRaycasts = false;
            LeanTween.alphaCanvas(qualitylevels.GetComponent<CanvasGroup>(), 0f, 1f);
        }


    }

    public void Back_button()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
        // BackButton_click lowers and shrinks the car screen's buttons and hides every car before
        // the panel slides off to x 1280.
        gangsterSelection.GetComponent<GunSelection>().BackButton_click();
        LeanTween.move(gangsterSelection.GetComponent<RectTransform>(), new Vector3(1280, 0f, 0f), 0.6f).setEase(LeanTweenType.easeSpring);
        gunSelectionOver = false;
    }
}
