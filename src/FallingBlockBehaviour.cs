using UnityEngine;

public class FallingBlockBehaviour : MonoBehaviour
{
    public int speed = 5;
    private int contactos = 0;
    private Rigidbody2D body;
    void OnTriggerEnter2D(Collider2D other)
    {

        // Counts trigger events, so the 100 threshold depends on physics step rate.
        contactos++;
    }
    void OnTriggerStay2D(Collider2D other)
    {
        contactos++;

    }

    // Update is called once per frame
    void Update()
    {
        // Once reached, the block falls every frame.
        if (contactos >= 100)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);

        }
    }
}
