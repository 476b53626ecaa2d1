/*
 * Manages one play session. Start places the saved vehicle at the saved level's start point.
 * Trigger scripts call the static instance to complete or fail the level, and UI buttons pause,
 * resume, restart or leave. Complete, fail and pause freeze the game with time scale 0, and the
 * restart, next, menu and resume paths set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameplaymanagercode : MonoBehaviour
{
    public GameObject Complete_pnl;
    public GameObject Failed_pnl;
    public GameObject Pause_pnl;
    public GameObject Loading_pnl;
    public GameObject[] Levels;
    public GameObject[] Cars;
    public GameObject[] Positiontostartlevel;
    public static gameplaymanagercode instance;
    /// <summary>
    /// Assigned unconditionally, so it always points at the most recently awakened manager.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Levels and Positiontostartlevel share the level index, while Cars uses the vehicle index
    /// saved by the selection screens.
    /// </summary>
    void Start()
    {
        Levels[PlayerPrefs.GetInt("thislevels")].SetActive(true);
        Cars[PlayerPrefs.GetInt("playerOffroadvehicle")].SetActive(true);
        Cars[PlayerPrefs.GetInt("playerOffroadvehicle")].transform.position = Positiontostartlevel[PlayerPrefs.GetInt("thislevels")].transform.position;
        Cars[PlayerPrefs.GetInt("playerOffroadvehicle")].transform.rotation = Positiontostartlevel[PlayerPrefs.GetInt("thislevels")].transform.rotation;
    }
 
    public void Completegame_func()
    {
        // Only beating the highest unlocked level raises lockonlevel. For example, finishing level
        // 3 with lockonlevel 3 unlocks level 4, while replaying level 1 only adds the 500 coins.
        if (PlayerPrefs.GetInt("thislevels") == PlayerPrefs.GetInt("lockonlevel"))
        {
            PlayerPrefs.SetInt("lockonlevel", PlayerPrefs.GetInt("lockonlevel") + 1);
        }
        PlayerPrefs.SetInt("Realcoins", PlayerPrefs.GetInt("Realcoins") + 500);
        Complete_pnl.SetActive(true);
        Time.timeScale = 0f;
    }
    public void Failedgame_func()
    {
        Failed_pnl.SetActive(true);
        Time.timeScale = 0f;
    }
    public void Carslect_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("SelectionMode");
    }
    public void Pausegame_func()
    {
        Pause_pnl.SetActive(true);
        Time.timeScale = 0f;
    }
    public void Restartgame_func()
    {
        // Setting time scale after LoadScene still takes effect, because the scene load completes
        // on a later frame and the time scale carries over.
        SceneManager.LoadScene("offroad_gameplay");
        Time.timeScale = 1f;
    }
    public void Nextlevelgame_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("OffroadLevelSelection");
        Time.timeScale = 1f;
    }
    public void Mainmenugame_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("Mainscene");
        Time.timeScale = 1f;
    }
    public void Resumegame_func()
    {
        Pause_pnl.SetActive(false);
        Time.timeScale = 1f;
    }
    public void offroadgame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jeep.offroad.suv.extreme.off.road.free");
    }
}
