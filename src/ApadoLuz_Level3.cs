/*
 * Hides muerte_ while any collider tagged paco stays in this trigger, logging on every stay.
 */
using UnityEngine;

public class ApadoLuz_Level3 : MonoBehaviour
{
    public GameObject muerte_;
    private void OnTriggerStay2D(Collider2D col)
    {
        Debug.Log("Hols");
        if (col.gameObject.tag == "paco")
        {
            muerte_.SetActive(false);
        }
    }
}
