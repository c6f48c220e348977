/*
 * Clicking a channel button hides all four channel buttons, turns on the matching channel object
 * and the nuveFeliz object, and moves the shared score.
 */
using UnityEngine;

public class BtnCanales : MonoBehaviour
{
    public GameObject[] canalesBtn;
    public enum CanalTele { PRINCESAS, HELADO, PROTONES, ROJO}

    public GameObject[] canal;
    public CanalTele canalTele;
    public GameObject nuveFeliz;
    public float valorCanal;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
    {
        // Both canalesBtn and canal need at least four entries, or these indexes and the ones
        // below throw.
        canalesBtn[0].SetActive(false);
        canalesBtn[1].SetActive(false);
        canalesBtn[2].SetActive(false);
        canalesBtn[3].SetActive(false);

        // Only PRINCESAS (minus 0.1) and ROJO (plus 0.1) change BarraProgreso.cont, while HELADO
        // and PROTONES leave it as is.
        switch (canalTele)
        {
            case CanalTele.PRINCESAS:
                canal[0].SetActive(true);
                BarraProgreso.cont -= 0.1f;

                break;
            case CanalTele.HELADO:
                canal[1].SetActive(true);

                break;
            case CanalTele.PROTONES:
                canal[2].SetActive(true);

                break;
            case CanalTele.ROJO:
                canal[3].SetActive(true);
                BarraProgreso.cont += 0.1f;

                break;


        }

        nuveFeliz.SetActive(true);
    }
}
