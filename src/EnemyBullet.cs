/*
 * Enemy projectile launched once at speed 3. Its x velocity comes from its own x scale, and its y
 * velocity from the y scale of the first object tagged Enemy. It is destroyed after three
 * collisions with anything.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour
{
    private int speed = 3;

    GameObject enemy;

    int enemyBulHP = 3;
    void Start()
    {
        enemy = GameObject.FindWithTag("Enemy");
        GetComponent<Rigidbody2D>().velocity = new Vector2(speed * transform.localScale.x, speed * enemy.transform.localScale.y);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject!=false)
        {
            enemyBulHP -= 1;
        }
    }

    void Update()
    {
        if (enemyBulHP <= 0)
        {
            Destroy(this.gameObject);
        }
    }
}
