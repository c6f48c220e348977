/*
 * Lets the player drag the object with the mouse. Touching a collider tagged Boquita stops the
 * crying animation and sound, plays the happy sound, hides the object and loads DanoninosTutorial
 * 2.5 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragBebe : MonoBehaviour
{
    private bool isDragging;
    public Animator bebeAnim;
    public AudioSource audioLlora, audioFeliz;

   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isDragging == true)
        {
            // A depth of 10 places the object 10 world units in front of the main camera, under
            // the cursor.
            Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            transform.position = posicion;
        }

        
    }

    private void OnMouseDown()
    {
        isDragging = true;
    }

    /// <summary>
    /// There is no snap-back, so a released object stays where it was dropped.
    /// </summary>
    private void OnMouseUp()
    {
        isDragging = false;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Boquita")
        {
            bebeAnim.SetBool("Llora",false);
            audioLlora.Stop();
            audioFeliz.Play();
            this.gameObject.SetActive(false);
            Invoke("SiguienteEscena", 2.5f);
        }
    }

    void SiguienteEscena()
    {
        SceneManager.LoadScene("DanoninosTutorial");

    }
}
