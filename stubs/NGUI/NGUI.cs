// Stand-in for the NGUI plug-in: not NGUI, only the members this project calls, written from its
// callers. A tween shows or hides its panel at once; widgets keep what they are given.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    // The panel this tween shows and hides; its own object when not set.
    public GameObject tweenTarget;

    public void Play(bool forward)
    {
        (tweenTarget != null ? tweenTarget : gameObject).SetActive(forward);
    }
}

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
    public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
    public string spriteName = string.Empty;
    public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
    float sliderValue;

    // Kept in 0..1.
    public float value
    {
        get { return sliderValue; }
        set { sliderValue = Mathf.Clamp01(value); }
    }
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
}

// The texts of the keys, from Localization.csv in the working folder when one is there: a header
// line, then a line a key, "KEY,Text". Without the file, or for a key it lacks, the key itself.
public static class Localization
{
    static Dictionary<string, string> table;

    public static string Get(string key)
    {
        if (table == null)
        {
            table = new Dictionary<string, string>();
            if (File.Exists("Localization.csv"))
            {
                string[] lines = File.ReadAllLines("Localization.csv");
                for (int i = 1; i < lines.Length; i++)
                {
                    int comma = lines[i].IndexOf(',');
                    if (comma > 0)
                    {
                        table[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1).Trim('"').Replace("\\n", "\n");
                    }
                }
            }
        }
        return table.TryGetValue(key, out string text) ? text : key;
    }
}
