using UnityEngine;

public class Drag : MonoBehaviour
{
    private bool isDragging;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(isDragging == true)
        {
            // Z of 10 sets the depth from the camera at which the screen point maps into the
            // world.
            Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            transform.position = posicion;
        }
        
    }

    private void OnMouseDown()
    {
        isDragging = true;
        // Animator is disabled while dragging so it doesn't override the position set by hand.
        anim.enabled = false;
    }

    private void OnMouseUp()
    {
        isDragging = false;
        anim.enabled = true;
    }
}
