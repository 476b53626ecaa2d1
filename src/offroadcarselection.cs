/*
 * Runs the off-road car picker. Next and Prev swap the visible model, update the price label and
 * save the index as playerOffroadvehicle. The button rules cover indices 0 to 2. Cars 2 and 3 cost
 * 2000 and 4000 coins and are marked bought under their own prefs keys. The coin label is re-read
 * from prefs every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class offroadcarselection : MonoBehaviour
{
    public GameObject[] Offroadcars;
    public GameObject nextcar;
    public GameObject prevcar;
    public GameObject buycar;
    public GameObject playcar;
    public GameObject lockbtn;
    public GameObject backbtn;
    public GameObject LoadingPanel;
    public string[] retailrpice;
    public int offroadno;
    public Text carprice;
    public Text coinsplayerhas;
    /// <summary>
    /// Start resets the saved choice to car 0 and shows it. offroadno is not reset here, so it must
    /// start at 0 to stay in step with the visible model.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        coinsplayerhas.text = PlayerPrefs.GetInt("Realcoins").ToString();
        PlayerPrefs.SetInt("playerOffroadvehicle", 0);
        Offroadcars[PlayerPrefs.GetInt("playerOffroadvehicle")].SetActive(true);
    }
    public void DriveOffroad()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("OffroadLevelSelection");
    }
    public void backfromOffroadmode()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("SelectionMode");
    }
    /// <summary>
    /// Index 0 hides Prev, index 2 hides Next and index 1 shows both, which keeps stepping within 0
    /// to 2. Buy appears only for a car that is not yet unlocked.
    /// </summary>
    public void Nextoffroad()
    {
        offroadno = offroadno + 1;
        Offroadcars[offroadno - 1].SetActive(false);
        Offroadcars[offroadno].SetActive(true);
        carprice.text = " " + retailrpice[offroadno];
        PlayerPrefs.SetInt("playerOffroadvehicle", offroadno);
        if (offroadno == 0)
        {
            buycar.SetActive(false);
            nextcar.SetActive(true);
            prevcar.SetActive(false);
        }
        if (offroadno == 1)
        {
            if (PlayerPrefs.GetInt("Offroadtwounlocked") == 1)
            {
                buycar.SetActive(false);
            }
            else
            {
                buycar.SetActive(true);
            }
            nextcar.SetActive(true);
            prevcar.SetActive(true);
        }
        if (offroadno == 2)
        {
            if (PlayerPrefs.GetInt("Offroadthreeunlocked") == 1)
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
    /// Mirror of Nextoffroad that steps backwards, with the same button rules.
    /// </summary>
    public void Prevoffroad()
    {
        offroadno = offroadno - 1;
        Offroadcars[offroadno + 1].SetActive(false);
        Offroadcars[offroadno].SetActive(true);
        carprice.text = " " + retailrpice[offroadno];
        PlayerPrefs.SetInt("playerOffroadvehicle", offroadno);
        if (offroadno == 0)
        {
            buycar.SetActive(false);
            nextcar.SetActive(true);
            prevcar.SetActive(false);
        }
        if (offroadno == 1)
        {
            if (PlayerPrefs.GetInt("Offroadtwounlocked") == 1)
            {
                buycar.SetActive(false);
            }
            else
            {
                buycar.SetActive(true);
            }
            nextcar.SetActive(true);
            prevcar.SetActive(true);
        }
        if (offroadno == 2)
        {
            if (PlayerPrefs.GetInt("Offroadthreeunlocked") == 1)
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
    /// Each branch needs strictly more coins than the price: 4000 coins cannot buy car 3, while
    /// 4001 coins can and leaves 1. Index 0 matches neither branch.
    /// </summary>
    public void Buyoffroadcar()
    {
        if (offroadno == 1 && PlayerPrefs.GetInt("Realcoins") > 2000)
        {
            PlayerPrefs.SetInt("Realcoins", PlayerPrefs.GetInt("Realcoins") - 2000);
            PlayerPrefs.SetInt("Offroadtwounlocked", 1);
            buycar.SetActive(false);
        }
        else
            if (offroadno == 2 && PlayerPrefs.GetInt("Realcoins") > 4000)
            {
                PlayerPrefs.SetInt("Realcoins", PlayerPrefs.GetInt("Realcoins") - 4000);
                PlayerPrefs.SetInt("Offroadthreeunlocked", 1);
                buycar.SetActive(false);
            }
    }
    void Update()
    {
        coinsplayerhas.text = PlayerPrefs.GetInt("Realcoins").ToString();
        // Holding Q deletes every saved preference, including coins and unlocks.
        if (Input.GetKey(KeyCode.Q))
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
