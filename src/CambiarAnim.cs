using UnityEngine;

public class CambiarAnim : MonoBehaviour
{
    public GameObject ninaIdle, nina1, nina2, nina3, nina4;
    public int cont;
    private int etapa;
    public bool comiendo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (comiendo == true)
        {
            comiendo = false;
            // The flag is cleared first so the four-second timer is scheduled only once per bite.
            Invoke("RegresarIdle",4);
        }
    }

    /// <summary>
    /// cont counts bites so far and etapa the swaps done; each of the first three swaps to the next
    /// fuller sprite, and later ones change none.
    /// </summary>
    void RegresarIdle()
    {
        switch (++etapa)
        {
            case 1:
                nina1.SetActive(false);
                nina2.SetActive(true);


                break;
            case 2:
                nina2.SetActive(false);
                nina3.SetActive(true);

                break;
            case 3:
                nina3.SetActive(false);
                nina4.SetActive(true);
                break;
        }

        ninaIdle.SetActive(true);
        // Deactivates this eating object after restoring the idle sprite.
        this.gameObject.SetActive(false);
    }
}
