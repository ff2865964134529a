/*
 * Loads the next scene in build order on the first Update, because jugar starts true and is never
 * cleared.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class PlayBehavoir : MonoBehaviour
{

    private bool jugar = true;
    
    // Update is called once per frame
    void Update()
    {
        if(jugar == true)
        {
            Debug.Log("jugando");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        
    }
}
