/*
 * Raises Plataforma for 30 frames after E is pressed while a collider stays in this trigger. The
 * trigger callback only sets a flag, and Update does the movement.
 */
using UnityEngine;

public class InteractiveBehaviour : MonoBehaviour
{
    public GameObject Plataforma;
    public int ascender;
    private int ascension;
    
    bool paraariba;
  
    private void OnTriggerStay2D(Collider2D col)
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            paraariba = true;
        }
    }
    
    void Update()
    {
        if(paraariba == true)
        {
            ascension++;
            Plataforma.transform.Translate(Vector3.up * Time.deltaTime * ascender);
            // For example, 30 frames at 60 fps with ascender 6 lifts about 3 units, then the
            // counter resets for the next press.
            if(ascension == 30)
            {
                paraariba = false;
                ascension = 0;
            }
        }
        
    }
}
