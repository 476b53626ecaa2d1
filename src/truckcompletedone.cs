/*
 * Gives the same slow-motion finish as the off-road trigger, but completes the level through
 * truckgameplayvode's instance.
 */
using UnityEngine;

public class truckcompletedone : MonoBehaviour
{
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            if (Time.timeScale != 0.2f)
            {
                Time.timeScale = 0.2f;
            }
            // Invoke runs on scaled time, so at 0.2 this delay lasts about 5 real seconds.
            Invoke("LevelisDone", 1f);
        }
    }
    public void LevelisDone()
    {
        truckgameplayvode.instance.Completegame_func();
    }
}
