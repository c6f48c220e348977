/*
 * Clicking loads one of the three ending scenes: CREDITO1 loads FinalFem, CREDITO2 loads FinalMasc
 * and CREDITO3 loads FinalNeutro.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BtnRegresar : MonoBehaviour
{
    public enum Escena {CREDITO1, CREDITO2, CREDITO3 }

    public Escena nombreEscena;


    /// <summary>
    /// These are the same three ending scenes that BarraProgreso chooses between.
    /// </summary>
    private void OnMouseDown()
    {
        if (nombreEscena == Escena.CREDITO1)
        {
            SceneManager.LoadScene("FinalFem");
        }
        if (nombreEscena == Escena.CREDITO2)
        {
            SceneManager.LoadScene("FinalMasc");
        }
        if (nombreEscena == Escena.CREDITO3)
        {
            SceneManager.LoadScene("FinalNeutro");
        }
    }
}
