/*
 * Player projectile. On spawn it flies at a fixed speed toward the mouse cursor's world position
 * and loses one durability point per collision. After a collision ends with durability at 4 or
 * less it is retagged trueBullet, which the player's damage check accepts. It destroys itself once
 * durability reaches zero.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private int speed = 10;
    private int bulHP = 5;

    GameObject player;
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        Rigidbody2D rb = GetComponent<Rigidbody2D>();
        // Scaling by (1,1,0) drops the z gap between camera and bullet, so the normalised
        // direction lies flat in the 2D plane.
        Vector3 direction = Vector3.Scale(Camera.main.ScreenToWorldPoint(Input.mousePosition)
        - transform.position, new Vector3(1, 1, 0)).normalized;
        rb.velocity = speed * direction;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject!=false) //何かに触れていたら(trueだったら)
        {
            bulHP -= 1; //弾の耐久値を減らす
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if (bulHP <= 4)
        {
            tag = "trueBullet";
        }
    }

    void Update()
    {
        if(bulHP <= 0) //壊れたら
        {
            Destroy(gameObject); //弾を消す
        }
    }
}
