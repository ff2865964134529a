using UnityEngine;
using UnityEngine.SceneManagement;
public class Win : MonoBehaviour
{

    public bool Ganar1;
    public bool Ganar2;



    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are only ever set true, so once met this reloads each frame until the scene
        // changes.
        if (Ganar1 == true && Ganar2 == true)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex +1);
        }
    }


}
