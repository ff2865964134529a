using UnityEngine.SceneManagement;
using UnityEngine;

public class Reset : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.R))
        {
            // Loads build index 0, restarting the whole game rather than the level.
            SceneManager.LoadScene(0);
        }
    }
}
