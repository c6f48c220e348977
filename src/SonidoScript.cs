/*
 * Keeps its sound object across scene loads until the static destruirAudio flag is set, then
 * destroys it.
 */
using UnityEngine;

public class SonidoScript : MonoBehaviour
{
    public static bool destruirAudio;
    void Awake()
    {
       
            DontDestroyOnLoad(this.gameObject);
       

    }

    void Update()
    {
        if (destruirAudio)
        {
            Destroy(this.gameObject);
        }
    }
}
