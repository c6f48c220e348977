/*
 * Sets the Animator bool Movimiento to true while the cursor is over this object's collider, and
 * back to false once it leaves.
 */
using UnityEngine;

public class Dmovimiento : MonoBehaviour
{
    public Animator anim;

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnMouseOver()
    {
        anim.SetBool("Movimiento", true);

    }
    private void OnMouseExit()
    {
        anim.SetBool("Movimiento", false);

    }
}
