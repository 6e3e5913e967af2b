/*
 * An enemy that spins until it is destroyed and loses one HP per hit from a Bullet- or
 * trueBullet-tagged object. At zero HP it drops its collider, freezes, plays its destroy animation
 * and sound once, and after 1.5 seconds counts the kill in eneDes and removes itself.
 * Independently, Update accumulates time that Shot() turns into a firing signal every 4 seconds.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    private CircleCollider2D col;
    private Rigidbody2D rb;
    private Animator anim;

    private int enemyHP = 3;

    float time = 0;
    bool shot = false;

    /// <summary>
    /// Returns true on the first poll after at least 4 seconds of accumulated time and resets the
    /// timer, so only one caller per cycle sees true.
    /// </summary>
    public bool Shot()
    {
        if (time >= 4)
        {
            shot = true;
            time = 0;
        }
        else
        {
            shot = false;
        }
        return shot;
    }

    bool DM = false;

    bool sound = false;
    public AudioClip enemyDestroy;

    /// <summary>
    /// Kill count for this enemy; Score adds it up over three Enemy references.
    /// </summary>
    public int eneDes;

    AudioSource audioSource;
    void Start()
    {
        col = GetComponent<CircleCollider2D>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        audioSource = GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        if (DM == false)
        {
            // 0.3 degrees per physics step while the enemy is not dying.
            transform.Rotate(new Vector3(0,0, 0.3f));
        }
       
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Bullet" || collision.gameObject.tag == "trueBullet")
        {
            enemyHP -= 1;
        }
    }

    void Update()
    {
        time += Time.deltaTime;
        if (enemyHP <= 0)
        {
            DM = true;
            Destroy(col);
            rb.bodyType = RigidbodyType2D.Static;
            anim.SetBool("destroy", true);

            if (sound==false)
            {
                audioSource.PlayOneShot(enemyDestroy);
                sound = true;
            }

            // This runs on every frame while HP is at or below zero, so bomb is scheduled many
            // times.
            Invoke("bomb", 1.5f);
        }
       
    }

    void bomb()
    {
        // The first run counts the kill and clears DM, so later scheduled runs add nothing.
        if(DM==true)
        {
            eneDes += 1;
        }
        DM = false;
        Destroy(gameObject);
    }
    
}
