/*
 * Runs the cargo-truck picker. Next and Prev step through the truck models, show one at a time,
 * update the price label and save the index as playerOffroadvehicle, which the gameplay scene
 * reads. The second truck stays locked until it is bought for 2000 coins, which is recorded as
 * Eurosecnnd. The coin label is re-read from saved prefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class eurocargotruckselection : MonoBehaviour
{
    public GameObject[] Eurotruckmodels;
    public GameObject nextcar;
    public GameObject prevcar;
    public GameObject buycar;
    public GameObject playcar;
    public GameObject lockbtn;
    public GameObject backbtn;
    public GameObject loadingpnl;
    public string[] retailrpice;
    public int eurotruckno;
    public Text carprice;
    public Text coinsplayerhas;
    /// <summary>
    /// Start resets the saved choice to truck 0 and shows it. eurotruckno is not reset here, so it
    /// must start at 0 for Next and Prev to hide the right model.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        coinsplayerhas.text = PlayerPrefs.GetInt("Realcoins").ToString();
        PlayerPrefs.SetInt("playerOffroadvehicle", 0);
        Eurotruckmodels[PlayerPrefs.GetInt("playerOffroadvehicle")].SetActive(true);
    }
    public void DriveTruck()
    {
        loadingpnl.SetActive(true);
        SceneManager.LoadScene("truck_gameplay");
    }
    public void backfromeuromode()
    {
        loadingpnl.SetActive(true);
        SceneManager.LoadScene("SelectionMode");
    }
    /// <summary>
    /// Hides the previous model before showing the new one. Button states are set only for index 0
    /// (no Prev, no Buy) and index 1 (no Next, with Buy shown unless the truck is already bought).
    /// </summary>
    public void Nextoffroad()
    {
        eurotruckno = eurotruckno + 1;
        Eurotruckmodels[eurotruckno - 1].SetActive(false);
        Eurotruckmodels[eurotruckno].SetActive(true);
        carprice.text = " " + retailrpice[eurotruckno];
        PlayerPrefs.SetInt("playerOffroadvehicle", eurotruckno);
        if (eurotruckno == 0)
        {
            buycar.SetActive(false);
            nextcar.SetActive(true);
            prevcar.SetActive(false);
        }
        if (eurotruckno == 1)
        {
            if (PlayerPrefs.GetInt("Eurosecnnd") == 1)
	        {
                buycar.SetActive(false);
            }
            else
            {
                buycar.SetActive(true);
            }
            nextcar.SetActive(false);
            prevcar.SetActive(true);
        }
    }
    /// <summary>
    /// Mirror of Nextoffroad that steps backwards, with the same button rules for indices 0 and 1.
    /// </summary>
    public void Prevoffroad()
    {
        eurotruckno = eurotruckno - 1;
        Eurotruckmodels[eurotruckno + 1].SetActive(false);
        Eurotruckmodels[eurotruckno].SetActive(true);
        carprice.text = " " + retailrpice[eurotruckno];
        PlayerPrefs.SetInt("playerOffroadvehicle", eurotruckno);
        if (eurotruckno == 0)
        {
            buycar.SetActive(false);
            nextcar.SetActive(true);
            prevcar.SetActive(false);
        }
        if (eurotruckno == 1)
        {
            if (PlayerPrefs.GetInt("Eurosecnnd") == 1)
	        {
                buycar.SetActive(false);
            }
            else
            {
                buycar.SetActive(true);
            }
            nextcar.SetActive(false);
            prevcar.SetActive(true);
        }
    }
    public void Buyoffroadcar()
    {
        // The coin check is strict: with exactly 2000 coins nothing happens, while 2500 coins buys
        // the truck and leaves 500.
        if (eurotruckno == 1 && PlayerPrefs.GetInt("Realcoins") > 2000)
        {
            PlayerPrefs.SetInt("Realcoins", PlayerPrefs.GetInt("Realcoins") - 2000);
            PlayerPrefs.SetInt("Eurosecnnd", 1);
            buycar.SetActive(false);
        }
    }
    void Update()
    {
        coinsplayerhas.text = PlayerPrefs.GetInt("Realcoins").ToString();
        // Holding Q deletes every saved preference, including coins, unlocks and level progress.
        if (Input.GetKey(KeyCode.Q))
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
