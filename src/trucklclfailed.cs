using UnityEngine;

public class trucklclfailed : MonoBehaviour
{
    /// <summary>
    /// Fails the current truck level when a Player-tagged object enters this trigger.
    /// </summary>
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            truckgameplayvode.instance.Failedgame_func();
        }


    }
}
