using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the screen to a colour, loads a level, then fades back. The fader lives on its own
/// object, which survives the load and goes once the fade back is over.
/// </summary>
public class AutoFade : MonoBehaviour
{
    static AutoFade fading;
    Color color;
    float alpha;

    public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color)
    {
        // A call while a fade runs changes nothing.
        if (fading != null)
            return;
        GameObject fader = new GameObject("AutoFade");
        DontDestroyOnLoad(fader);
        fading = fader.AddComponent<AutoFade>();
        fading.color = color;
        fading.StartCoroutine(fading.Fade(level, fadeOutTime, fadeInTime));
    }

    IEnumerator Fade(int level, float fadeOutTime, float fadeInTime)
    {
        while (alpha < 1)
        {
            yield return null;
            alpha = Mathf.Min(1, alpha + Time.deltaTime / fadeOutTime);
        }
        Application.LoadLevel(level);
        while (alpha > 0)
        {
            yield return null;
            alpha -= Time.deltaTime / fadeInTime;
        }
        fading = null;
        Destroy(gameObject);
    }

    void OnGUI()
    {
        GUI.color = new Color(color.r, color.g, color.b, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
    }
}
