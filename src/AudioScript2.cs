/*
 * Keeps one audio holder alive across scene loads: the first instance claims the static slot and
 * persists, and later copies destroy themselves.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioScript2 : MonoBehaviour
{
    public static AudioScript2 audioScript2;

    private void Awake()
    {
        if (audioScript2 == null)
        {
            audioScript2 = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (audioScript2 != this)
        {
            Destroy(gameObject);
        }
    }


}
