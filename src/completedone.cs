/*
 * Ends a level on player contact by slowing time to 0.2, then calling the manager's completion.
 */
using UnityEngine;

public class completedone : MonoBehaviour
{
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            if (Time.timeScale != 0.2f)
            {
                Time.timeScale = 0.2f;
            }
            // Invoke counts scaled time, so at 0.2 this 1-second delay lasts about 5 real seconds.
            Invoke("LevelisDone", 1f);
        }
    }
    public void LevelisDone()
    {
        gameplaymanagercode.instance.Completegame_func();
    }
}
