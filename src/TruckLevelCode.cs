/*
 * Drives a truck level-select screen. Start enables the buttons up to a saved unlock index. Each
 * Level_N handler shows the loading panel, stores a zero-based level index under "thatlevels" in
 * PlayerPrefs and then loads "truck_gameplay", so the index is saved before the scene changes.
 * backbtn leaves without storing any index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TruckLevelCode : MonoBehaviour
{
    /// <summary>
    /// Start only ever sets these buttons to interactable and never disables any, so a button that
    /// starts interactable in the scene stays usable whatever the saved progress.
    /// </summary>
    public Button[] truckbuttonlevels;
    public GameObject Loadingpanel;
    /// <summary>
    /// Each Level_N stores N minus one: Level_1 stores 0 and Level_15 stores 14. The panel is
    /// turned on before the synchronous scene load.
    /// </summary>
    public void Level_1()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 0);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_2()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 1);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_3()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 2);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_4()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 3);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_5()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 4);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_6()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 5);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_7()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 6);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_8()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 7);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_9()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 8);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_10()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 9);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_11()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 10);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_12()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 11);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_13()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 12);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_14()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 13);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void Level_15()
    {
        Loadingpanel.SetActive(true);
        PlayerPrefs.SetInt("thatlevels", 14);
        SceneManager.LoadScene("truck_gameplay");
    }

    void Start()
    {

        for (int i = 0; i < truckbuttonlevels.Length; i++)
        {
            // GetInt returns 0 when "levelarelocked" was never saved, so on a first run only index
            // 0 unlocks. If 3 is stored, indices 0 through 3 (four buttons) become interactable,
            // and any higher index stays as the scene set it.
            if (i <= PlayerPrefs.GetInt("levelarelocked"))
            {
                truckbuttonlevels[i].interactable = true;
            }
        }
    }

    /// <summary>
    /// Returns to the truck selection scene behind the same loading panel and leaves "thatlevels"
    /// unchanged.
    /// </summary>
    public void backbtn()
    {
        Loadingpanel.SetActive(true);
        SceneManager.LoadScene("Selectionscenetruck");
    }
}
