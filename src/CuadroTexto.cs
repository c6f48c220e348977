using UnityEngine;

public class CuadroTexto : MonoBehaviour
{
    public GameObject cuadroTexto;

    // Start is called before the first frame update
    void Start()
    {
        // The text box appears 6.5 seconds after the scene starts.
        Invoke("SaleTexto", 6.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void SaleTexto()
    {
        cuadroTexto.SetActive(true);
    }
}
