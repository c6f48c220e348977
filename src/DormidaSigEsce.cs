using UnityEngine;
using UnityEngine.SceneManagement;

public class DormidaSigEsce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Moves on to the television scene four seconds after this loads.
        Invoke("SiguienteEscena", 4f);
    }


    void SiguienteEscena()
    {
        SceneManager.LoadScene("Television");
    }
}
