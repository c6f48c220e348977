/*
 * A public method that loads the Nacimiento scene when it is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class InicioSigEsce : MonoBehaviour
{

    public void SiguienteEscena()
    {
        SceneManager.LoadScene("Nacimiento");
    }
}
