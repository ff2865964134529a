/*
 * Hides muerte_ when a collider tagged Levis is in this trigger and E is pressed.
 */
using UnityEngine;

public class ApagadoLuzBehavour : MonoBehaviour
{
    public GameObject muerte_;
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Levis" && Input.GetKeyDown(KeyCode.E))
        {
            muerte_.SetActive(false);
        }
    }
}
