/*
 * On touching the player's root, runs StateManager.Turbo as a coroutine on ScoreManager and hides
 * itself.
 */
using UnityEngine;

public class Pickable : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.transform.root.gameObject.tag =="Player")
        {
            ScoreManager.instance.StartCoroutine(StateManager.Turbo());
            this.gameObject.SetActive(false);
        }
    }
}
