/*
 * Turns the attached camera on for one frame when asked, through the static instance and camera
 * set in Awake.
 */
using System.Collections;
using UnityEngine;

public class Screenshot : MonoBehaviour 
{

	public static Screenshot instance;
	public static Camera cam;

	void Awake()
	{

		instance = this;
		cam = GetComponent<Camera>();

	}

	public static void Scr()
	{

		// Started by name, so this string must match the coroutine's method name.
		instance.StartCoroutine( "screen" );

	}

	IEnumerator screen()
	{

		yield return new WaitForEndOfFrame();

		cam.enabled = true;

		yield return new WaitForEndOfFrame();

		cam.enabled = false;

	}
}
