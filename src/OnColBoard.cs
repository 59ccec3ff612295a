/*
 * On hitting a rock-tagged object, sets crack on the StateManager found on _GM, then ends the game
 * and marks it done.
 */
using UnityEngine;

public class OnColBoard : MonoBehaviour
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
            st.crack = true;
            st.GameOver();
            st.done = true;
        }
    }
}
