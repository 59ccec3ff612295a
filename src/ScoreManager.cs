using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour 
{

	public static Text txt;
	public static int score;
	public static bool co;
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

		// co is set at the end of Turbo, so only the first point after a turbo run restores
		// collisions.
		if(co)
		{
			
			instance.StartCoroutine( instance.ignore() );
			co = false;

		}

		txt.text = "Score: " + score;

	}

	IEnumerator ignore()
	{

		// WaitForSeconds runs on scaled time, so it lasts two real seconds only at timeScale 1.
		yield return new WaitForSeconds( 2f );

		Physics2D.IgnoreLayerCollision( 14, 10, false );
		Physics2D.IgnoreLayerCollision( 15, 10, false );

	}

}
