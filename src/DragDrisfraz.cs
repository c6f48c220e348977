/*
 * Drags a costume piece. On release it snaps back to where it started, and dropping it on the
 * collider tagged Nina shows that outfit on her and destroys the piece.
 */
using UnityEngine;

public class DragDrisfraz : MonoBehaviour
{
    public enum TipoVestido { HELADO, DINO, VESTIDO}

    private bool isDragging;
    public GameObject vestido;
    public GameObject[] objetos;
    public TipoVestido tipoVestido;
    private Vector3 posicionInicial;

    // Start is called before the first frame update
    void Start()
    {
        // Captured once, so that OnMouseUp can return the piece here after a missed drop.
        posicionInicial = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (isDragging == true)
        {
            Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            transform.position = posicion;
        }


    }

    private void OnMouseDown()
    {
        isDragging = true;
    }

    private void OnMouseUp()
    {
        isDragging = false;
        transform.position = posicionInicial;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Nina")
        {
            // objetos needs at least four entries: HELADO shows index 2, DINO shows index 3, and
            // VESTIDO shows index 1 and lowers BarraProgreso.cont by 0.1. After any of the three,
            // index 0 is shown.
            switch (tipoVestido)
            {
                case TipoVestido.HELADO:
                    objetos[2].SetActive(true);

                    break;
                case TipoVestido.DINO:
                    objetos[3].SetActive(true);
                    break;
                case TipoVestido.VESTIDO:
                    objetos[1].SetActive(true);
                    BarraProgreso.cont -= 0.1f;
                    break;
            }
            objetos[0].SetActive(true);
            Destroy(this.gameObject);

        }
    }
}
