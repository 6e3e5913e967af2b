/*
 * Switch for YokoMoveField. When a Bullet or trueBullet enters its trigger, it plays a sound, and
 * 0.2 seconds later it requests its own destruction and sets set. From then on, yokoButton()
 * returns true.
 */
using UnityEngine;

public class YokoButton : MonoBehaviour
{
    private bool set;
    private bool Button;

    public AudioClip get;

    AudioSource audioSource;

    public bool yokoButton()
    {
        if (set == true)
        {
            Button = true;
        }
        else
        {
            Button = false;
        }

        return Button;
    }

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Bullet" || collision.tag == "trueBullet")
        {
            audioSource.PlayOneShot(get);
            Invoke("yokoSet", 0.2f);

        }
    }

    void yokoSet()
    {
        // Destroy takes effect at the end of the frame, so the assignment after it still runs.
        Destroy(gameObject);
        set = true;
    }
}
