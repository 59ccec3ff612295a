/*
 * Adds a point when a collider tagged stickman leaves this trigger.
 */
using UnityEngine;


public class ScoreAdd : MonoBehaviour 
{
	void OnTriggerExit2D( Collider2D col )
	{

		if( col.tag == "stickman" )
		{

			ScoreManager.ScoreAdder();

		}

	}
}
