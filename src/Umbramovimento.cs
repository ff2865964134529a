/*
 * Moves umbra left and right with the arrow keys, jumps with RightShift, and feeds the animator a
 * Speed of -1, 0 or 1. Sideways motion moves the umbra transform directly, while the jump pushes
 * this object's Rigidbody2D.
 */
using UnityEngine;

public class Umbramovimento : MonoBehaviour
{

    public GameObject umbra;
    public int speed;
    public float high;
    bool isJumping;

    Rigidbody2D body;

    //Animator 

    public Animator anim;

    float movSpeed;
    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        movSpeed = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The animator gets the value set in the previous frame, because movSpeed is updated
        // below.
        anim.SetFloat("Speed", movSpeed);
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            umbra.transform.Translate(Vector3.left * Time.deltaTime * speed);
            movSpeed = -1;
        }
        else if (Input.GetKey(KeyCode.RightArrow))
        {
            umbra.transform.Translate(Vector3.right * Time.deltaTime * speed);
            movSpeed = 1;
        }

        else
        {
            movSpeed = 0;
        }

        if (Input.GetKeyDown(KeyCode.RightShift) && isJumping == false)
        {
            // The impulse size is high, applied once per press until isJumping clears.
            body.AddForce(Vector2.up * high);
            isJumping = true;



        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {


        // Entering any collider allows another jump, not only ground contact.
        isJumping = false;



    }
}
