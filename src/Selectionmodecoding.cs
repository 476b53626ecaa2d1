/*
 * Mode selection screen handlers: each button hides the mode panel, shows the loading panel, then
 * loads the chosen scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Selectionmodecoding : MonoBehaviour
{

    public GameObject LoadingPanel;

    public GameObject ModePanel;
    // Start is called before the first frame update
    private void Start()
    {

        // Time.timeScale carries across scene loads, so resetting it here keeps this scene running
        // even if time was left frozen.
        Time.timeScale = 1;
    }

    public void OffroadLevelsFunc()
    {
        ModePanel.SetActive(false);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("Selectionsceneoffroad");

    }

    public void TruckLevelsFunc()
    {
        ModePanel.SetActive(false);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("Selectionscenetruck");
    }

    public void BackToMainMenu()
    {
        ModePanel.SetActive(false);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("Mainscene");
    }

}
