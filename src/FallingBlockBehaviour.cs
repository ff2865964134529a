using UnityEngine;

public class FallingBlockBehaviour : MonoBehaviour
{
    public int speed = 5;
    private int tiempo = 0;
    private Rigidbody2D rigidbooky;
    void OnTriggerEnter2D(Collider2D other)
    {

        // Counts trigger events, not time, so the 100 threshold depends on physics step rate.
        tiempo++;
    }
    void OnTriggerStay2D(Collider2D other)
    {
        tiempo++;

    }

    // Update is called once per frame
    void Update()
    {
        // Once reached, the block falls every frame.
        if (tiempo >= 100)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);

        }
    }
}
