/*
 * Moves the object left at four units per second, independent of frame rate.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour
{
    private void Update()
    {
        base.gameObject.transform.Translate(-4f * Time.deltaTime, 0f, 0f);
    }
}
