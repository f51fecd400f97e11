using UnityEngine;

public class Pause : MonoBehaviour {
    public static bool isPaused;

    //pause button: pauses the game, or resumes it when it is paused
    public void PauseGame()
    {
        isPaused = !isPaused;
        if (isPaused)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
}
