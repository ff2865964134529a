/*
 * Reloads the current scene while a collider tagged Levis stays inside this trigger.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class SombraMuerte : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Levis")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
