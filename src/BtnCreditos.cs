/*
 * Clicking loads one of three credit scenes, chosen by the nombreEscena value set on the object.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BtnCreditos : MonoBehaviour
{
    public enum Escena {CREDITO1, CREDITO2, CREDITO3 }

    public Escena nombreEscena;


    private void OnMouseDown()
    {
        // Each enum value maps to one scene name, so CREDITO2 loads Creditos2.
        if (nombreEscena == Escena.CREDITO1)
        {
            SceneManager.LoadScene("Creditos1");
        }
        if (nombreEscena == Escena.CREDITO2)
        {
            SceneManager.LoadScene("Creditos2");
        }
        if (nombreEscena == Escena.CREDITO3)
        {
            SceneManager.LoadScene("Creditos3");
        }
    }
}
