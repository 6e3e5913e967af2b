/*
 * A horizontally moving platform. Once the linked YokoButton reports true, each physics step sets
 * the x velocity to moveSpeed times the x scale. A FieldManager trigger then flips that scale,
 * reversing the direction.
 */
using UnityEngine;

public class YokoMoveField : MonoBehaviour
{
    private Rigidbody2D rb;
    public YokoButton yoko;
    public int moveSpeed = 5;

    bool Yoko = false;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        Yoko = yoko.yokoButton();
        if (Yoko == true)
        {
            rb.velocity = new Vector2(transform.localScale.x * moveSpeed, rb.velocity.y);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The flip happens only while the platform is active, so a FieldManager touched before
        // activation leaves the starting direction unchanged.
        if (Yoko == true)
        {

            if (collision.tag == "FieldManager")
            {
                Vector2 temp = gameObject.transform.localScale;
                temp.x *= -1;
                gameObject.transform.localScale = temp;
            }
        }
    }
}
