using UnityEngine;

/// <summary>
/// On the level's camera, RCCMainCamera: receives Timer's GameOverMessage when the time is up.
/// </summary>
public class GameOver : MonoBehaviour
{
    public GameObject gameOverPanel;

    void GameOverMessage(int reason)
    {
        GameController.IsGameOver = true;
        gameOverPanel.SetActive(true);
        // The menu and the car picker set the time scale back to 1.
        Time.timeScale = 0;
        RateUSDialog.UpdatePrefs();
    }
}
