/*
 * Handles the menu and in-game buttons. Pausing saves Time.timeScale, sets it to 0 and raises the
 * static Player.stop flag, unpausing reverses this, and the banner ad is shown only while paused.
 * Quitting asks for confirmation first, sharing sends a screenshot through an Android intent, and
 * scene changes go through fade.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Buttons : MonoBehaviour
{
    public bool isProcessing;
    /// <summary>
    /// Time scale saved by Pause so that Unpause can return to it; a slowed 0.5 comes back as 0.5
    /// rather than 1.
    /// </summary>
    private float lasttime;
    public Texture2D rnd;
    private bool ad;
    public GoogleMobileAds.Api.BannerView bannerView;
    public GameObject pause;
    public GameObject confirm;
    public GameObject gb;

    private void Awake()
    {
        // The banner is created, requested and hidden at once, so it only appears when Pause shows
        // it.
        if (!ad)
        {

            Application.targetFrameRate = 30;

            this.bannerView = new GoogleMobileAds.Api.BannerView("ca-app-pub-0000000000000000/0000000000", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
            GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
            this.bannerView.LoadAd(request);
            this.bannerView.Hide();
            ad = true;
        }
    }

    private void OnDestroy()
    {
        this.bannerView.Destroy();
    }

    public void Play()
    {
        this.bannerView.Hide();
        Player.stop = false;
        StartCoroutine(fade("Game"));
    }
    public void Exit()
    {
        Application.Quit();
    }

    public void Quit()
    {
        confirm.SetActive(true);
    }
    public void Yes()
    {
        Time.timeScale = 1;
        this.bannerView.Hide();
        StartCoroutine(fade("Menu"));

    }
    public void No()
    {
        confirm.SetActive(false);
    }


    public void Unpause()
    {
        Time.timeScale = lasttime;
        this.bannerView.Hide();
        pause.SetActive(false);
        Player.stop = false;
    }
    public void Pause()
    {
        // This must run before the scale is zeroed, because reading it afterwards would store 0
        // and Unpause would leave the game frozen.
        lasttime = Time.timeScale;
        Time.timeScale = 0;
        this.bannerView.Show();
        pause.SetActive(true);
        Player.stop = true;
    }


    public void Share(Button but)
    {
        // Taps are ignored while a share is in progress, and the button stays disabled until the
        // coroutine ends.
        if (!isProcessing)
        {
            but.interactable = false;
            StartCoroutine(ShareScreenshot(but));
        }
    }
    public IEnumerator ShareScreenshot(Button but)
    {
        isProcessing = true;
        // The screenshot is saved under persistentDataPath, and this path builds the file URI that
        // is handed to the Android share intent.
        string destination = System.IO.Path.Combine(Application.persistentDataPath, "tempscreen.png");
        Application.CaptureScreenshot("tempscreen.png");
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }
        isProcessing = false;
        but.interactable = true;
        yield return null;
    }
    private IEnumerator fade(string name)
    {
        // The scale is set to 1 first because WaitForSeconds uses scaled time and would never
        // finish at scale 0.
        Time.timeScale = 1;
        var fadetime = gameObject.GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadetime);
        Application.LoadLevel(name);
    }
}
