/*
 * Sets the Win component's Ganar1 flag when any collider enters this trigger.
 */
using UnityEngine;

public class Condicion1 : MonoBehaviour
{
    public Win scriptwin;
    void OnTriggerEnter2D(Collider2D collision)
    {
        scriptwin.Ganar1 = true;
    }
}
