/*
 * Rotates the object by -0.5 degrees about z on each physics step, opposite to Spike.
 */
using UnityEngine;

public class Spike2 : MonoBehaviour
{

    void FixedUpdate() //回転床
    {
        transform.Rotate(new Vector3(0, 0, -0.5f));
    }
}
