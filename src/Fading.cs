using UnityEngine;

/// <summary>
/// Fades a full-screen texture in or out. Each scene opens fading in.
/// </summary>
public class Fading : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    // Alpha per second, so a whole fade takes 1 / fadeSpeed seconds.
    public float fadeSpeed = 0.8f;
    public float alpha = 1f;
    private int fadeDir = -1;

    private void OnGUI()
    {
        this.alpha = System.Math.Clamp(this.alpha + (this.fadeDir * this.fadeSpeed * Time.deltaTime), 0f, 1f);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, this.alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.fadeOutTexture);
    }

    /// <summary>
    /// Starts fading in (-1) or out (1) and returns the seconds that the fade takes.
    /// </summary>
    public float BeginFade(int direction)
    {
        this.fadeDir = direction;
        return 1f / this.fadeSpeed;
    }
}
