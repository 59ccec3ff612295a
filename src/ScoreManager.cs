using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour 
{

	public static Text txt;
	public static int score;
	public static bool restore;
	public static ScoreManager instance;


	void Awake()
	{
		
		txt = GameObject.Find( "Canvas" ).transform.Find("text1").GetComponent<Text>();
		score = 0;
		txt.text = "Score: " + score;
		instance = this;

	}

	public static void ScoreAdder()
	{
		
		score++;

		// restore is set at the end of Turbo, so only the first point after a turbo run restores
		// collisions.
		if(restore)
		{
			
			instance.StartCoroutine( instance.collide() );
			restore = false;

		}

		txt.text = "Score: " + score;

	}

	IEnumerator collide()
	{

		// WaitForSeconds runs on scaled time, so it lasts two real seconds only at timeScale 1.
		yield return new WaitForSeconds( 2f );

		Physics2D.IgnoreLayerCollision( 14, 10, false );
		Physics2D.IgnoreLayerCollision( 15, 10, false );

	}

}
