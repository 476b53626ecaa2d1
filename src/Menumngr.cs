/*
 * Drives the main menu. Its buttons switch panels, load the selection scene, open store pages,
 * quit, or pick a control scheme that is saved under ControlsSet. Awake restores normal time
 * speed, Start disables the button of the saved scheme, and Update ties the sound volume to the
 * slider every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menumngr : MonoBehaviour
{
    public AudioSource Soundsofgame;
    public Button Steercontrl;
    public Button TILTContrl;
    public Button Keyscontrl;
    public GameObject MainMenupanel;
    public GameObject settingspanel;
    public GameObject quitpanel;
    public GameObject loadingpanel;
    public Slider soundslider;
    public void Playfunc()
    {
        loadingpanel.SetActive(true);
        SceneManager.LoadScene("SelectionMode");
    }
    public void Settings()
    {
        MainMenupanel.SetActive(false);
        settingspanel.SetActive(true);
    }
    public void Settingsback()
    {
        settingspanel.SetActive(false);
        MainMenupanel.SetActive(true);
    }
    /// <summary>
    /// Each of the three control methods saves its code (steer 0, tilt 1, keys 2) and disables only
    /// its own button, so the non-interactable button marks the current choice.
    /// </summary>
    public void Steercontrols()
    {
        PlayerPrefs.SetInt("ControlsSet", 0);
        Steercontrl.interactable = false;
        TILTContrl.interactable = true;
        Keyscontrl.interactable = true;
    }
    public void TILTcontrols()
    {
        PlayerPrefs.SetInt("ControlsSet", 1);
        Steercontrl.interactable = true;
        TILTContrl.interactable = false;
        Keyscontrl.interactable = true;
    }
    public void Keyscontrols()
    {
        PlayerPrefs.SetInt("ControlsSet", 2);
        Steercontrl.interactable = true;
        TILTContrl.interactable = true;
        Keyscontrl.interactable = false;
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.extreme.offroad.truck.offroad.truck.simulator");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Norrevia&hl");
    }
    /// <summary>
    /// Quit only opens a confirmation panel: Yes exits the application and No returns to the main
    /// menu.
    /// </summary>
    public void Quit()
    {
        MainMenupanel.SetActive(false);
        quitpanel.SetActive(true);
    }
    public void Yes()
    {
        Application.Quit();
    }
    public void No()
    {
        MainMenupanel.SetActive(true);
        quitpanel.SetActive(false);
    }
    /// <summary>
    /// Read every frame, so a slider change takes effect at once.
    /// </summary>
    void Update()
    {
        Soundsofgame.volume = soundslider.value;
    }
    /// <summary>
    /// Time scale is global and carries across scene loads, so coming back from a paused or
    /// finished level would otherwise leave the menu frozen at 0.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// GetInt returns 0 for a missing key, so a first run shows steering as selected; any value
    /// outside 0 to 2 leaves the buttons as set in the scene.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetInt("ControlsSet") == 1)
        {
            Steercontrl.interactable = true;
            TILTContrl.interactable = false;
            Keyscontrl.interactable = true;
        }
        else
            if (PlayerPrefs.GetInt("ControlsSet") == 0)
            {
                Steercontrl.interactable = false;
                TILTContrl.interactable = true;
                Keyscontrl.interactable = true;
            }
            else
                if (PlayerPrefs.GetInt("ControlsSet") == 2)
                {
                    Steercontrl.interactable = true;
                    TILTContrl.interactable = true;
                    Keyscontrl.interactable = false;
                }
    }
    public void offroadgame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jeep.offroad.suv.extreme.off.road.free");
    }
}
