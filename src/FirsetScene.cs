/*
 * Start screen logic that loads the player's next level from saved progress, wipes all saved
 * progress and restarts, or forwards button presses to AndroidTool.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FirsetScene : MonoBehaviour
{
    public GameObject kefuobj;
    public GameObject moregameobj;
    public GameObject yyioinsiobj;
    int levelAchieve;

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, so a first run gives 1; a saved 3 gives build index 4.
        levelAchieve = PlayerPrefs.GetInt("CurrentLevel")+1;
        Invoke("setv", 0.4f);
       
    }
    public void setv()
    {
    }
    public void Play()
    {
        SceneManager.LoadScene(levelAchieve);
    }

    public void ResetGame()
    {
        // Clearing every saved key also resets CurrentLevel before scene 0 reloads.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(0);
    }
    public void kefu()
    {
        AndroidTool.single.KeFu();
    }
    public void moregame()
    {
        AndroidTool.single.MoreGame();
    }
    public void yinsi()
    {
        AndroidTool.single.TimerAD();
    }
}
