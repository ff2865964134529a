/*
 * Sets the Win component's Ganar2 flag when any collider enters this trigger.
 */
using UnityEngine;

public class Condicion2 : MonoBehaviour
{
    public Win scriptwin;
    void OnTriggerEnter2D(Collider2D collision)
    {
        
        scriptwin.Ganar2 = true;

    }
}
