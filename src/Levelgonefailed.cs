/*
 * Fails the current level through the gameplay manager when a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class Levelgonefailed : MonoBehaviour
{
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            gameplaymanagercode.instance.Failedgame_func();
        }
    }
}
