using UnityEngine;

public class MenuQuitBehaviour : MonoBehaviour
{
    private bool salida = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // salida starts true and never changes, so this quits on the first frame.
        if (salida == true)
        {
            Debug.Log("Saliendo");
            Application.Quit();
        }
    }
}
