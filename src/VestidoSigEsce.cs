using UnityEngine;
using UnityEngine.SceneManagement;

public class VestidoSigEsce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Moves on to the Christmas scene four seconds after this loads; the empty Update does
        // nothing.
        Invoke("SiguienteEscena", 4f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void SiguienteEscena()
    {
       SceneManager.LoadScene("Navidad");

    }
}
