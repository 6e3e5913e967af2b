/*
 * A vertically moving platform. Once the linked UpButton reports true, each physics step sets the
 * y velocity to moveSpeed times the y scale. Touching a FieldManager trigger flips that scale,
 * reversing the direction.
 */
using UnityEngine;

public class MoveField : MonoBehaviour
{
    private Rigidbody2D rb;
    public UpButton up;
    public int moveSpeed = 5;
    
    bool Up = false;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        Up = up.upButton();
        if(Up == true)
        {
            rb.velocity = new Vector2(rb.velocity.x,transform.localScale.y * moveSpeed);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
       if(collision.tag == "FieldManager")
        {
            Vector2 temp = gameObject.transform.localScale;
            // Example: with y scale 1 it rises at 5; after the flip the scale is -1 and it falls
            // at 5. The sprite is mirrored too.
            temp.y *= -1;
            gameObject.transform.localScale = temp;
        }
    }
}
