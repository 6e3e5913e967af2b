/*
 * Polls the linked Enemy's Shot() each frame and spawns one enemyBullet just ahead along this
 * object's forward vector when it returns true.
 */
using UnityEngine;

public class EnemyBulManager : MonoBehaviour
{
    bool shot = false;

    public Enemy enemy;
    public GameObject enemyBullet;

    void Update()
    {
        shot = enemy.Shot(); //enemyから持ってきた
        if (shot)
        {
            Instantiate(enemyBullet, transform.position + transform.forward, transform.rotation);
        }
    }
}
