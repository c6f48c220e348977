/*
 * Drags a book toward the head, with the Animator bool LibroClick true while it is held, and
 * release returns the book to its start. Touching the collider tagged CabezaLibro shows the
 * sleeping figure and the dream bubble, scores the book and destroys it.
 */
using UnityEngine;

public class DragLibros : MonoBehaviour
{
    public enum TipoLibro { PRINCESITA, HADAS, MONO, DIENTE, CABALLEROS }

    private bool isDragging;
    public Animator esteAnim;
    public GameObject dormida;
    public TipoLibro tipoLibro;
    public float libroValor;
    public bool contacto;
    public GameObject globoSueno;
    /// <summary>
    /// Holds the start position, and because Update declares its own local posicion, this field is
    /// not overwritten while dragging.
    /// </summary>
    private Vector3 posicion;

    // Start is called before the first frame update
    void Start()
    {
        posicion = transform.position;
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
        esteAnim.SetBool("LibroClick", true);
        isDragging = true;
    }

    private void OnMouseUp()
    {
        isDragging = false;
        esteAnim.SetBool("LibroClick", false);
        // A book that reached the head has been destroyed, so only missed drops come back here.
        transform.position = posicion;
        

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "CabezaLibro")
        {
            dormida.SetActive(true);
            // PRINCESITA and HADAS lower cont by 0.1, MONO and CABALLEROS raise it by 0.1, and
            // DIENTE leaves it unchanged; every case shows globoSueno.
            switch (tipoLibro)
            {
                case TipoLibro.PRINCESITA:
                    globoSueno.SetActive(true);
                    BarraProgreso.cont -= 0.1f;
                    break;
                case TipoLibro.HADAS:
                    globoSueno.SetActive(true);
                    BarraProgreso.cont -= 0.1f;
                    break;
                case TipoLibro.MONO:
                    globoSueno.SetActive(true);
                    BarraProgreso.cont += 0.1f;
                    break;
                case TipoLibro.DIENTE:
                    globoSueno.SetActive(true);
                    break;
                case TipoLibro.CABALLEROS:
                    globoSueno.SetActive(true);
                    BarraProgreso.cont += 0.1f;
                    break;
            }
            contacto = true;
            Destroy(this.gameObject);
        
    }

    }

}
