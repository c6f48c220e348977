/*
 * Clicking loads one of three information scenes, chosen by the nombreEscena value set on the
 * object.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BtnInfo : MonoBehaviour
{
    public enum Escena {INFORMACION1, INFORMACION2, INFORMACION3 }

    public Escena nombreEscena;


    private void OnMouseDown()
    {
        // Each enum value maps to one scene name, so INFORMACION3 loads Informacion3.
        if (nombreEscena == Escena.INFORMACION1)
        {
            SceneManager.LoadScene("Informacion1");
        }
        if (nombreEscena == Escena.INFORMACION2)
        {
            SceneManager.LoadScene("Informacion2");
        }
        if (nombreEscena == Escena.INFORMACION3)
        {
            SceneManager.LoadScene("Informacion3");
        }
    }
}
