/*
 * Chains checkpoints: player contact activates the next checkpoint and destroys this one's object,
 * so each fires once.
 */
using UnityEngine;

public class Turnonnextpoint : MonoBehaviour
{
    public GameObject theoldcheckpoint;
    public GameObject thenewcheckpoint;
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            thenewcheckpoint.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
