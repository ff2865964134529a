/*
 * Reloads the current scene when a collider tagged Umbris enters this trigger, once per entry.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MuerteBehaviour : MonoBehaviour
{
    void OnTriggerEnter2D (Collider2D col)
    {
        if(col.gameObject.tag == "Umbris")
        {
            
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
        
    }
}
