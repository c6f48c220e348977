using UnityEngine;

public class Salir : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true every frame the key is held; Quit has no effect in the editor.
        if (Input.GetKey("escape"))
        {
           
            Application.Quit();
        }
    }
}
