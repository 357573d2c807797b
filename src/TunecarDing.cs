using UnityEngine;

/// <summary>
/// Sits on the object tagged carTUNE. play tells the menu that the player comes back from a race, so
/// GUIscript opens the garage at once.
/// </summary>
public class TunecarDing : MonoBehaviour
{
    public bool play;
}
