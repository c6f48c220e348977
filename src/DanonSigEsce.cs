using UnityEngine;
using UnityEngine.SceneManagement;

public class DanonSigEsce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Moves on to the story scene three seconds after this loads.
        Invoke("SiguienteEscena", 3f);
    }

    void SiguienteEscena()
    {
        SceneManager.LoadScene("Cuentos");
    }
}
