using UnityEngine;

/// <summary>
/// The menu camera. GUIscript sets play to take it into the garage and clears play, play2 and
/// oneTime when it leaves.
/// </summary>
public class CameraMain2 : MonoBehaviour
{
    public bool play;
    public bool play2;
    public bool oneTime;
    public bool newGame;
    public bool newPlay;
}
