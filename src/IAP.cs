using UnityEngine;

/// <summary>
/// The in-app purchase view. GUIscript hides it in the garage (show) and sets NOA while the game
/// closes.
/// </summary>
public class IAP : MonoBehaviour
{
    public bool show;
    public bool NOA;
}
