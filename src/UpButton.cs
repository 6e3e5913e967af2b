/*
 * Switch for MoveField. When a Bullet or trueBullet enters its trigger, it plays a sound, and 0.2
 * seconds later it requests its own destruction and sets set. From then on, upButton() returns
 * true.
 */
using UnityEngine;

public class UpButton : MonoBehaviour
{
    private bool set;
    private bool Button;

    public AudioClip Get;

    AudioSource audioSource;

    public bool upButton()
    {
        if(set== true)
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
        if(collision.tag == "Bullet" || collision.tag == "trueBullet")
        {
            audioSource.PlayOneShot(Get);
            Invoke("upSet",0.2f);
          
        }
    }

    void upSet()
    {
        // Destroy takes effect at the end of the frame, so the assignment after it still runs.
        Destroy(gameObject);
        set = true;
    }
}
