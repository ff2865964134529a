/*
 * Reloads the current scene, restarting the level, whenever a collider tagged Umbris stays inside
 * this trigger.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class LuzMuerteBehaviour : MonoBehaviour
{
    private void OnTriggerStay2D(Collider2D col)
    {
        if(col.gameObject.tag == "Umbris")
        {
            
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
