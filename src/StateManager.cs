/*
 * Drives game over and the turbo boost. GameOver runs only while done is false: it swaps the
 * stickman for the fall, writes a score message, enables the screenshot camera for a frame, blocks
 * jumps and shows the banner. Then falling reveals the game-over image, freezes time and saves a
 * higher score. Turbo is static and relies on Start having set turb; it disables collisions
 * between layers 14/15 and 10, speeds time up and leaves restoring collisions to ScoreManager.
 */
using UnityEngine;
using System.Collections;
using AnimationOrTween;
using System;

public class StateManager : MonoBehaviour 
{


	public GameObject over;
	public GameObject pause;
	public GameObject stickman;
	public static GameObject stick;
	public GameObject fall;
	public GameObject cracked;
	public GameObject board;
	public static GameObject boa;
	public Sprite sprt;
	public bool done;
	public GameObject img1;
	public AudioSource aud;
	public GUIText guitxt;
	public bool crack;
	public static Animator turb;
	public GameObject turbo;
	public static bool running;

	protected StateManager()
	{
	}

	void Start()
	{

		turb = turbo.GetComponent<Animator>();
		stick = stickman;
		boa = board;

	}

	public void GameOver()
	{


		if( done == false )
		{

			stickman.SetActive( false );
			pause.SetActive( false );
			fall.SetActive( true );
			guitxt.text = "Has a headache " + Environment.NewLine + "             at " + ScoreManager.score;

			if( crack == true )
			{

				guitxt.text = "Needs a board " + Environment.NewLine + "             at " + ScoreManager.score;
				board.SetActive( false );
				cracked.SetActive( true );

			}

			Screenshot.Scr();

			Player.stop = true;

			gameObject.GetComponent<Buttons>().bannerView.Show();

			StartCoroutine( falling() );

		}
	}

	IEnumerator falling()
	{

		yield return new WaitForSeconds( 1.3f );

		img1.SetActive( true );
		over.SetActive( true );

		img1.GetComponent<Animation>().Play();

		yield return new WaitForSeconds( img1.GetComponent<Animation>().clip.length );

		// Freezing happens only after the clip, because WaitForSeconds counts scaled time and
		// would never end at zero.
		Time.timeScale = 0;

		if( ScoreManager.score > PlayerPrefs.GetInt( "Score" ) )
		{

			PlayerPrefs.SetInt( "Score", ScoreManager.score );

		}
	}

	public static IEnumerator Turbo()
	{

		Physics2D.IgnoreLayerCollision( 14, 10, true );
		Physics2D.IgnoreLayerCollision( 15, 10, true );

		running = true;

		turb.gameObject.SetActive( true );

		turb.SetBool( "start", true );

		Debug.Log( turb.GetCurrentAnimatorStateInfo( 1 ).length );

		yield return new WaitForSeconds( turb.GetCurrentAnimatorStateInfo( 1 ).length );

		Time.timeScale = 4;

		// At time scale 4, these 25 scaled seconds pass in about 6.25 real seconds.
		yield return new WaitForSeconds( 25);

		turb.SetBool( "finish", true );

		yield return new WaitForSeconds( turb.GetCurrentAnimatorStateInfo( 1 ).length );

		Time.timeScale = 1;

		turb.gameObject.SetActive( false );


		ScoreManager.restore = true;
		running = false;

		turb.SetBool( "start", false );
		turb.SetBool( "finish", false );

	}


}
