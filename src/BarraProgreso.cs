/*
 * Holds the shared score cont, which the drag and button scripts nudge by 0.1, and shows it as the
 * bar's vertical scale. Once escenaFinal is set, it picks the ending scene from the score. One
 * persistent instance is kept, the same way as the audio holder.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BarraProgreso : MonoBehaviour
{
    public static BarraProgreso canvasBarra;
    public Image barraProgreso;
    public static float cont;
    public float checar;
    public static bool escenaFinal;
    private void Awake()
    {
        if (canvasBarra == null)
        {
            canvasBarra = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (canvasBarra != this)
        {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Neutral midpoint: 0.5 plus two +0.1 choices gives about 0.7, which is above 0.6, so
        // FinalMasc loads.
        cont = 0.5f;

    }

    // Update is called once per frame
    void Update()
    {
        if (escenaFinal)
        {
            cont += checar;

            if (cont > 0.6f)
            {
                SceneManager.LoadScene("FinalMasc");
            }
            else if (cont <= 0.6f && cont >= 0.4f)
            {
                SceneManager.LoadScene("FinalNeutro");
            }
            else if (cont < 0.4f)
            {
                SceneManager.LoadScene("FinalFem");
            }

            Destroy(gameObject);
        }
        // This runs even on the frame the ending loads, and the clamp to 0..1 applies only to the
        // display, not to the stored cont.
        barraProgreso.transform.localScale = new Vector3(barraProgreso.transform.localScale.x, Mathf.Clamp(cont, 0f, 1f), barraProgreso.transform.localScale.z);
    }
}
