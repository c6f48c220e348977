using UnityEngine;

/// <summary>
/// Moves the object up and down gently around its start height.
/// </summary>
public class FlotarSueno : MonoBehaviour
{
    private Vector3 posicionInicial;

    // Start is called before the first frame update
    void Start()
    {
        posicionInicial = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
        // The offset changes by a sine of time scaled by frame time, so the drift swings both ways
        // with period about 3.1 seconds.
        posicionInicial.y += 0.3f * (Mathf.Sin(Time.time * 2f) * Time.deltaTime);
        transform.position = posicionInicial;
    }
}
