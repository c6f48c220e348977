using UnityEngine;

public class Comiendo : MonoBehaviour
{
    public GameObject ninaIdle, ninaCome;
    public CambiarAnim _camiarAnim;
    private int valor = 1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// When food touches the mouth trigger, shows the eating sprite and tells CambiarAnim to count
    /// the bite and return to idle.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Buche")
        {
            ninaIdle.SetActive(false);
            ninaCome.SetActive(true);
            _camiarAnim.cont += valor;
            _camiarAnim.comiendo = true;

            // Destroyed so the same item can't be eaten twice.
            Destroy(this.gameObject);

        }

    }
}
