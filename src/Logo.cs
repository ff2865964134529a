/*
 * Counts frames and loads the next scene in build order once more than 350 frames have passed.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Logo : MonoBehaviour
{
    private int tiempo = 0;

    // Update is called once per frame
    void Update()
    {
        tiempo++;
        if(tiempo > 350)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
