/*
 * Runs the offroad level-select screen. Each Level_N method shows the loading panel, saves a
 * zero-based level index under the PlayerPrefs key "thislevels", and loads the "offroad_gameplay"
 * scene. Start unlocks buttons up to the saved "lockonlevel" progress, and backbtn returns to the
 * "Selectionsceneoffroad" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Offroadlevelscode: MonoBehaviour
{
	/// <summary>
	/// Start treats index i as the level whose saved index is i. The order here must therefore
	/// match the Level_N handlers: element 0 for Level_1, element 14 for Level_15.
	/// </summary>
	public Button[] Offroadbuttonlevels;
	public GameObject Loadingpanel;

    public void Level_1()
    {

        Loadingpanel.SetActive(true);
        // Indices are zero-based. Level_1 stores 0 and Level_15 stores 14, so N maps to N - 1.
        PlayerPrefs.SetInt ("thislevels",0);
        SceneManager.LoadScene("offroad_gameplay");
    }
    

    public void Level_2()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 1);
        SceneManager.LoadScene("offroad_gameplay");
    }


    public void Level_3()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 2);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_4()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 3);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_5()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 4);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_6()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 5);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_7()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 6);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_8()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 7);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_9()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 8);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_10()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 9);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_11()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 10);
        SceneManager.LoadScene("offroad_gameplay");
    }

    public void Level_12()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 11);
        SceneManager.LoadScene("offroad_gameplay");
    }
    public void Level_13()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 12);
        SceneManager.LoadScene("offroad_gameplay");
    }
    public void Level_14()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 13);
        SceneManager.LoadScene("offroad_gameplay");
    }
    public void Level_15()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thislevels", 14);
        SceneManager.LoadScene("offroad_gameplay");
    }

    void Start()
    {



        // Buttons are only ever switched on here, never off. Any button past the progress index
        // keeps the interactable state set in the scene.
        for (int i = 0; i < Offroadbuttonlevels.Length; i++)
        {
            // A missing key reads as 0, so on a fresh save only button 0 unlocks. With
            // "lockonlevel" set to 3, buttons 0 through 3 become usable.
            if (i <= PlayerPrefs.GetInt("lockonlevel"))
            {
                Offroadbuttonlevels[i].interactable = true;
            }
        }
    }
    public void backbtn()
    {
        Loadingpanel.SetActive(true);
        SceneManager.LoadScene("Selectionsceneoffroad");
    }

    

}
