/*
 * Ends the game through the StateManager on object _GM when this object collides with anything
 * tagged rock.
 */
using UnityEngine;

public class OnCol : MonoBehaviour
{
    private StateManager st;

    private void Awake()
    {
        this.st = GameObject.Find("_GM").GetComponent<StateManager>();
    }
    private void OnCollisionEnter2D(UnityEngine.Collision2D col)
    {
        if (col.gameObject.tag == "rock")
        {
            st.GameOver();
            st.done = true;
        }
    }
}
