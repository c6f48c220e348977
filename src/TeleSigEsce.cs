using UnityEngine;
using UnityEngine.SceneManagement;
public class TeleSigEsce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Moves on to the costume scene three seconds after this loads.
        Invoke("SiguienteEscena", 3f);
    }

    void SiguienteEscena()
    {
        SceneManager.LoadScene("Disfraces");
    }
}
