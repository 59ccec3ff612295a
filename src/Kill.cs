/*
 * Deactivates the root object of anything that enters its trigger.
 */
using UnityEngine;

public class Kill : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        col.transform.root.gameObject.SetActive(false);
    }
}
