/*
 * Switches the selection screen between the mode panel and the off-road or cargo-truck vehicle
 * panels, and loads the main menu scene on back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Modeselectioncode : MonoBehaviour
{
    public GameObject Modeselectionpanel;
    public GameObject Offroadcarpnlselection;
    public GameObject eurocargotruckselectionpnl;
    public GameObject loadinggamepanel;
    public GameObject backbtn;
    /// <summary>
    /// A paused or finished level leaves time scale at 0, and that value carries across scenes.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
    }
    public void Backfrommodeselection()
    {
        loadinggamepanel.SetActive(true);
        SceneManager.LoadScene("Mainscene");
    }
    public void Offroadcarselectio()
    {
        Modeselectionpanel.SetActive(false);
        Offroadcarpnlselection.SetActive(true);
    }
    public void Eurocargoselection()
    {
        Modeselectionpanel.SetActive(false);
        eurocargotruckselectionpnl.SetActive(true);
    }
    /// <summary>
    /// Each back method hides its vehicle panel and shows the mode panel again.
    /// </summary>
    public void backfromoffroadmode()
    {
        Offroadcarpnlselection.SetActive(false);
        Modeselectionpanel.SetActive(true);
    }
    public void backfromeurocargomode()
    {
        eurocargotruckselectionpnl.SetActive(false);
        Modeselectionpanel.SetActive(true);
    }
}
