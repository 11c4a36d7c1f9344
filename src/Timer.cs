/*
 * Measures unpaused time since level load as now minus start minus total paused time, and each
 * frame shows the level's limit minus that as minutes and seconds on TimerText. When Toggle fires
 * and the game is not over, it sends GameOverMessage with 2 to RCCMainCamera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    private double start = -1;
    private double startTime = -1;
    private double seconds = -1;
    private double start_paused_seconds = -1;
    private double paused_seconds = -1;
    private bool isStarted = false;
    private bool isPaused = false;
    private float timeDelay;

    private GameObject TimerDispaly;
    float remainingSeconds;

    public void reset()
    {
        isStarted = false;
        start_paused_seconds = 0;
        paused_seconds = 0;
        isPaused = false;
        start = Time.timeSinceLevelLoad;
        startTime = 0;

    }

    // Use this for initialization
    public void Start()
    {
        TimerDispaly = GameObject.Find("TimerText");
       
        reset();
        startTime = 0;
        start = Time.timeSinceLevelLoad;
        isStarted = true;
        isPaused = false;

    }

    void Update()
    {
        // Uses seconds from the previous frame's Toggle call; the limit comes from TimerPerlevel
        // at scene index minus 1, so scene 1 reads entry 0.
        remainingSeconds = GameController.TimerPerlevel[Application.loadedLevel - 1] - Mathf.RoundToInt((float)seconds);
         int  actual_minutes = ((int)remainingSeconds) / 60;
       int actual_seconds = ((int)remainingSeconds) % 60;
        // No zero padding: 125 remaining seconds show as "2 : 5".
        TimerDispaly.GetComponent<Text>().text = actual_minutes.ToString()+" : "+ actual_seconds.ToString();
        PlayerPrefs.SetInt("Seconds", Mathf.RoundToInt((float)seconds));

        if (Toggle() && !GameController.IsGameOver)
        {
            GameObject.Find("RCCMainCamera").SendMessage("GameOverMessage", 2);
            PlayerPrefs.SetInt("Seconds", Mathf.RoundToInt((float)seconds));
        }


    }

    public void pause()
    {
        start_paused_seconds = Time.timeSinceLevelLoad;
        isPaused = true;
    }

    public void resume()
    {
        isPaused = false;
        // Pausing at 10 s and resuming at 14 s adds 4 to paused_seconds, which every elapsed
        // reading subtracts.
        paused_seconds = paused_seconds + (Time.timeSinceLevelLoad - start_paused_seconds);
    }

    public void SetTimeDuration(float t)
    {
        timeDelay = t;
    }

    public void Increment(float t)
    {
        // Moving start later cuts elapsed time by t; if start would pass the present, the timer
        // resets to zero instead.
        start += t;
        if (start > Time.timeSinceLevelLoad)
        {
            reset();
        }
    }

    public void Decrement(float t)
    {
        // Moving start earlier adds t to elapsed time; a start before level load resets the timer.
        start -= t;
        if (start < 0)
        {
            reset();
        }
    }

    public int GetElapsedTime()
    {

        if (!isPaused)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            return (int)seconds;


        }
        else
        {

            return (int)seconds;

        }
    }

    public float GetElapsedSeconds()
    {

        if (!isPaused)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            return (float)seconds;
        }
        else
        {

            return (float)seconds;
        }


    }
    public bool Toggle()
    {
        if (!isPaused)
        {
            seconds = Time.timeSinceLevelLoad - start - paused_seconds;
            // Fires once per timeDelay seconds of unpaused time and restarts the interval; with
            // timeDelay left at 0 it is true on every unpaused frame.
            if (seconds - startTime >= timeDelay)
            {
                startTime = seconds;
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }
    }
}
