/*
 * Keeps one object alive across scene loads: the first instance survives, and any later copy
 * destroys its whole object.
 */
using UnityEngine;

public class Dontdestroy : MonoBehaviour
{
    public static Dontdestroy instance;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
