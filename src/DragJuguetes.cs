/*
 * Drags a toy toward the shopping cart, and a drop outside snaps it back home. The first touch of
 * the collider tagged CarritoSuper parks the toy and scores it, then shows gracias after 2 seconds
 * and loads Deporte 3 seconds after that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragJuguetes : MonoBehaviour
{
    public enum TipoJuguete { CARRITO, BARBIE, HELADO, LEGOS, MICRO, COCINA }

    private bool isDragging;
    private Vector3 posicionInicial;
    /// <summary>
    /// Set on the first cart contact, this blocks scoring the same toy twice and keeps OnMouseUp
    /// from sending a parked toy back.
    /// </summary>
    private bool colisionando;
    public GameObject gracias;

    public TipoJuguete tipoJuguete;

    // Start is called before the first frame update
    void Start()
    {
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

        if (colisionando == false)
        {
            transform.position = posicionInicial;
        }

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "CarritoSuper" && colisionando == false)
        {
            colisionando = true;
            // Dragging stops here so that Update no longer pulls the toy away from the fixed cart
            // position set below.
            isDragging = false;
            transform.position = new Vector3(-4.74f, -4.21f, 0f);

            // CARRITO adds 0.1, BARBIE and COCINA each subtract 0.1, and HELADO, LEGOS and MICRO
            // leave the score unchanged.
            switch (tipoJuguete)
            {
                case TipoJuguete.CARRITO:
                    BarraProgreso.cont += 0.1f;
                    break;
                case TipoJuguete.BARBIE:
                    BarraProgreso.cont -= 0.1f;
                    break;
                case TipoJuguete.HELADO:
                    BarraProgreso.cont = BarraProgreso.cont;

                    break;
                case TipoJuguete.LEGOS:
                    BarraProgreso.cont = BarraProgreso.cont;
                    break;
                case TipoJuguete.MICRO:
                    BarraProgreso.cont = BarraProgreso.cont;
                    break;
                case TipoJuguete.COCINA:
                    BarraProgreso.cont -= 0.1f;
                    break;
            }

            // Two delays are chained: escenaGracias runs 2 s later and schedules SiguienteEscena 3
            // s after that, so Deporte loads about 5 s after the drop.
            Invoke("escenaGracias", 2f);

        }
    }

    void escenaGracias()
    {
        gracias.SetActive(true);
        Invoke("SiguienteEscena", 3f);
    }

    void SiguienteEscena()
    {
       SceneManager.LoadScene("Deporte");
    }
}
