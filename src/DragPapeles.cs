/*
 * Drags one of three activity papers to the girl, and a miss snaps it back. The first contact with
 * the collider tagged Nina parks the paper, hides papeles 0 and 1 and scores the choice, and 3
 * seconds later it triggers the ending.
 */
using UnityEngine;

public class DragPapeles : MonoBehaviour
{
    public GameObject[] papeles;
    public enum TipoPapeles { BALLET, FUTBOL, TAEKWONDO }

    private bool isDragging;
    private Vector3 posicionInicial;
    /// <summary>
    /// Guards the single scoring and keeps OnMouseUp from resetting a parked paper.
    /// </summary>
    private bool colisionando;

    public TipoPapeles tipoPapeles;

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
        if (col.tag == "Nina" && colisionando == false)
        {
            colisionando = true;
            isDragging = false;
            transform.position = new Vector3(-4.41f, -3f, 0f);
            papeles[0].SetActive(false);
            papeles[1].SetActive(false);

            // BALLET lowers cont by 0.1, while FUTBOL and TAEKWONDO each raise it by 0.1.
            switch (tipoPapeles)
            {
                case TipoPapeles.BALLET:
                    BarraProgreso.cont -= 0.1f;
                    break;
                case TipoPapeles.FUTBOL:
                    BarraProgreso.cont += 0.1f;
                    break;
                case TipoPapeles.TAEKWONDO:
                    BarraProgreso.cont += 0.1f;
                    break;
                
            }


            Invoke("UltimaEscena",3f);

            
        }
    }

    /// <summary>
    /// Setting these statics ends the game: BarraProgreso picks and loads the ending on its next
    /// Update, and SonidoScript destroys its persistent audio object.
    /// </summary>
    void UltimaEscena()
    {
        BarraProgreso.escenaFinal = true;
        SonidoScript.destruirAudio = true;
    }


}
