/*
 * Makes the player jump on space or a new first touch while the shared stop flag is clear.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{

	public Vector2 jumpForce = new Vector2( 0, 300 );
	public static bool stop;

	void Update ()
	{

		if( ( Input.GetKeyDown( "space" ) || ( Input.touchCount > 0 && Input.GetTouch( 0 ).phase == TouchPhase.Began ) ) && stop == false )
		{
			// Velocity is cleared first so each jump starts from rest.
			GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			GetComponent<Rigidbody2D>().AddForce( jumpForce );

		}
	}

}
