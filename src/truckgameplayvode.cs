/*
 * Runs one truck gameplay session: on start it activates the level and truck chosen in PlayerPrefs
 * and moves the truck to that level's start marker. It then exposes handlers for completing,
 * failing, pausing and leaving. Pausing, completing and failing set Time.timeScale to 0, and
 * resume and every scene-leaving handler set it back to 1. The static instance set in Awake lets
 * triggers such as trucklclfailed reach this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class truckgameplayvode : MonoBehaviour  {
    public GameObject Complete_pnl, Failed_pnl, Pause_pnl, Loading_pnl;
    public GameObject[] Levels, Trucks, Positiontostartlevel;
    public static truckgameplayvode instance;


    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The saved indexes pick the level, the truck and the start marker; an index outside its
        // array throws here.
        Levels[PlayerPrefs.GetInt("thatlevels")].SetActive(true);
        Trucks[PlayerPrefs.GetInt("playerOffroadvehicle")].SetActive(true);
        Trucks[PlayerPrefs.GetInt("playerOffroadvehicle")].transform.position = Positiontostartlevel[PlayerPrefs.GetInt("thatlevels")].transform.position;

        Trucks[PlayerPrefs.GetInt("playerOffroadvehicle")].transform.rotation = Positiontostartlevel[PlayerPrefs.GetInt("thatlevels")].transform.rotation;

    }

    public void Completegame_func()
    {
        // Unlocks the next level only when the level just beaten is the highest unlocked one:
        // beating level 3 with levelarelocked at 3 raises it to 4, while replaying level 1 leaves
        // it unchanged.
        if (PlayerPrefs.GetInt("thatlevels") == PlayerPrefs.GetInt("levelarelocked"))
        {
            PlayerPrefs.SetInt("levelarelocked", PlayerPrefs.GetInt("levelarelocked") + 1);

        }
        PlayerPrefs.SetInt("Realcoins", PlayerPrefs.GetInt("Realcoins") + 500);
        Complete_pnl.SetActive(true);
        Time.timeScale = 0;


    }
    public void Failedgame_func()
    {
        Failed_pnl.SetActive(true);
        Time.timeScale = 0;


    }



    public void Carslect_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("SelectionMode");


    }


    public void Pausegame_func()
    {
        Pause_pnl.SetActive(true);
        Time.timeScale = 0;
    }
    public void Restartgame_func()
    {
        SceneManager.LoadScene("truck_gameplay");
        Time.timeScale = 1;
    }
    public void Nextlevelgame_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("TruckLevelSelection");
        Time.timeScale = 1;
    }
    public void Mainmenugame_func()
    {
        Loading_pnl.SetActive(true);
        SceneManager.LoadScene("Mainscene");
        Time.timeScale = 1;
    }
    public void Resumegame_func()
    {
        Pause_pnl.SetActive(false);
        Time.timeScale = 1;
    }


    public void offroadgame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }
}
