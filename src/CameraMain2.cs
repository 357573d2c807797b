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
    public Transform garage;
    public Transform menu;

    public void Update()
    {
        bool qg = true;
        bool qn = false;

        // Once a way in sets play, the camera takes the garage pose and hands the garage on to the
        // menu's GUIscript. oneTime keeps this to one frame until a way out clears it.
        if (play == qg && oneTime == qn)
        {
            transform.position = garage.position;
            transform.eulerAngles = garage.eulerAngles;
            play2 = true;
            oneTime = true;
            menu.GetComponent<GUIscript>().play = true;
        }
    }
}
