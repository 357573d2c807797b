using UnityEngine;

/// <summary>
/// The in-app purchase view. GUIscript hides it in the garage (show) and sets NOA while the game
/// closes.
/// </summary>
public class IAP : MonoBehaviour
{
    public bool show = true;
    public bool NOA;
    public GUIStyle styleNoAds;

    public void Start()
    {
        // Ads are bought off when "noAds" holds exactly 5, as GUIscript reads it.
        if (PlayerPrefs.GetInt("noAds") == 5)
        {
            NOA = true;
        }
    }

    public void OnGUI()
    {
        bool qg = true;
        bool qn = false;

        int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        // The button sits top right, clear of the main menu's controls. Only a paid answer is kept,
        // under "noAds", so ads stay off from the next load.
        if (show == qg && NOA == qn)
        {
            if (GUI.Button(new Rect(screenWidth - screenWidth / 5, screenHeight / 50, screenWidth / 6, screenHeight / 10), "Remove ads", styleNoAds))
            {
                if (AppStore.Buy("noads") == qg)
                {
                    PlayerPrefs.SetInt("noAds", 5);
                    NOA = true;
                }
            }
        }
    }
}
