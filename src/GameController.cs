using UnityEngine;

/// <summary>
/// On the HUD beside the Timer: each level's time limit, and whether the game is over.
/// </summary>
public class GameController : MonoBehaviour
{
    // Seconds allowed in each level, by level index.
    public static int[] TimerPerlevel = { 90, 120, 150, 180, 210 };

    public static bool IsGameOver;

    void Awake()
    {
        IsGameOver = false;
    }

    void Start()
    {
        // The scene build index is the level index plus one.
        GetComponent<Timer>().SetTimeDuration(TimerPerlevel[Application.loadedLevel - 1]);
    }

    public void TimeAddON(float t)
    {
        GetComponent<Timer>().Increment(t);
    }
}
