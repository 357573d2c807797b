/*
 * Runs a car game's front end with Unity's immediate-mode GUI: a main menu with quit, about,
 * settings and sign-in dialogs, a garage where one of seven cars is picked, bought, painted,
 * fitted with wheels and upgraded, and a level chooser. Start rebuilds all of this from
 * PlayerPrefs: what is owned, the selected car, each car's colour and wheel numbers, money and
 * settings. It also puts the saved textures back on the car models. Update raises the selected
 * model, handles Escape in a fixed order so one press closes one layer, and applies the volume.
 * OnGUI redraws every control on each call and turns presses into flag changes. A purchase first
 * raises a confirmation flag, then goes through Purchase, which writes the owned key and deducts
 * the money.
 */
using UnityEngine;

[System.Serializable ]
public class GUIscript : MonoBehaviour
{

    public GUIStyle styleRC;
    public GUIStyle styleGalaxy;
    /// <summary>
    /// OnGUI moves this object to y = -1000 while playNew is set and to y = 126.1041 otherwise, on
    /// every call.
    /// </summary>
    public Transform lucht;
    public GUIStyle styleNEW;
    /// <summary>
    /// While true, OnGUI draws an "Opening Facebook.." banner; openFacebook sets it and
    /// dontShowFBload clears it one second later.
    /// </summary>
    public bool openFB;
   public string leaderboardid = "YOUR_LEADERBOARD_ID";
   public string score = "0";
   public string data = string.Empty;
    /// <summary>
    /// Label shown beside each bonus in the free-cash panel; Start and the bonus buttons set it to
    /// "claimed" once the stored flag for that bonus is 1.
    /// </summary>
    public string fbText;
    public string ggText;
   public string roomId = string.Empty;    
   public string participantId = string.Empty;  
    /// <summary>
    /// Raises the sign-in-needed dialog on the main menu when leaderboards or achievements are
    /// pressed while signed out; the dialog's Ok clears it.
    /// </summary>
    public bool signit;
    

    /// <summary>
    /// Set true once the matching 2500 bonus is claimed, either in Start from the stored flag or by
    /// the bonus button in the free-cash panel.
    /// </summary>
    public bool facebookVink;
    public bool googleVink;

    public GUIStyle styleFB;
    public GUIStyle freeText;
    public GUIStyle freeText2;
    public GUIStyle styleFreeCash;
    /// <summary>
    /// Shows the free-cash panel over the garage. While it is set, Escape closes only this panel,
    /// because the garage-exit branch in Update requires it to be false.
    /// </summary>
    public bool freeCash;
    /// <summary>
    /// Object carrying the IAP component; its show flag is cleared whenever the garage opens and
    /// set again when Escape returns to the menu.
    /// </summary>
    public Transform IapTransform;

    public GUIStyle styleSad;
    public GUIStyle styleMonah;
    public GUIStyle stylePlus;
    public GUIStyle carprijs;
    public GUIStyle carprijsText;
    public GUIStyle stats1;
    public GUIStyle stats2;
    public GUIStyle stats3;
    public GUIStyle stats4;
    public GUIStyle stats5;
    public GUIStyle stats6;
    public GUIStyle stats7;
    public GUIStyle carslot;
    public bool getCash;
    /// <summary>
    /// True means the car is owned, not locked: Start sets each from its "carNlock" key being 1,
    /// and Purchase returns true after a paid buy. Car 1 has no flag because IsCarUnlocked treats
    /// it as always owned.
    /// </summary>
    public bool car2Lock;
    public bool car3Lock;
    public bool car4Lock;
    public bool car5Lock;
    public bool car6Lock;
    public bool car7Lock;
    /// <summary>
    /// Pending purchase confirmation for cars 2 to 7. Buy sets one through SetCarConfirm; OnGUI
    /// then shows ConfirmChoice for it and clears it on Yes or No.
    /// </summary>
    public bool sureCar2;
    public bool sureCar3;
    public bool sureCar4;
    public bool sureCar5;
    public bool sureCar6;
    public bool sureCar7;
    /// <summary>
    /// Car models that Update moves vertically each frame: the selected one to its display height,
    /// every other one to y = -200.
    /// </summary>
    public Transform car1;
    public Transform car2;
    public Transform car3;
    public Transform car4;
    public Transform car5;
    public Transform car6;
    public Transform car7;
    /// <summary>
    /// Selected car number, 1 to 7. Start loads it from "carN", replacing 0 by 1, and the garage
    /// arrows keep it in range because the left arrow exists only above 1 and the right one only
    /// below 7.
    /// </summary>
    public int car;
    public GUIStyle styleArrow1;
    public GUIStyle styleArrow2;
    public GUIStyle styleLava;
    public GUIStyle styleWater;
    public GUIStyle lavaLock;
    public GUIStyle slotjeL;
    public GUIStyle styleLeader;
    public GUIStyle styleAchy;
    public GUIStyle styleLogin;
    /// <summary>
    /// Set by the water-level button; OnGUI then draws a full-screen "Loading.." box over
    /// everything else.
    /// </summary>
    public bool loading;
    /// <summary>
    /// Set by Yes in the quit dialog; OnGUI draws "Closing game.." over the screen during the
    /// three-second wait before QuitGame runs.
    /// </summary>
    public bool quit;
    public GUIStyle StyleLoading;
    public GUIStyle style1;
    public GUIStyle style2;
    public GUIStyle style3;
    public GUIStyle style5;
    public GUIStyle style12;
    public GUIStyle style13;
    public GUIStyle style;
    public GUIStyle RedSwatchStyle;
    public GUIStyle OrangeSwatchStyle;
    public GUIStyle SilverSwatchStyle;
    public GUIStyle BlueSwatchStyle;
    public GUIStyle WhiteSwatchStyle;
    public GUIStyle GreySwatchStyle;
    public GUIStyle GreenSwatchStyle;
    public GUIStyle BlackSwatchStyle;
    public GUIStyle slotje;
    public GUIStyle slotje2;
    public GUIStyle wheel1;
    public GUIStyle wheel2;
    public GUIStyle wheel3;
    public GUIStyle wheel4;
    public GUIStyle wheel5;
    public GUIStyle wheel6;
    /// <summary>
    /// Garage flag: the car-select, level-chooser and free-cash sections all require it. Within
    /// this class it is only cleared, by Escape in Update.
    /// </summary>
    public bool play;
    public Transform camera2;
    /// <summary>
    /// Set when Play is pressed, or in Start when TunecarDing reports play. The main menu is drawn
    /// only while both start and play are false.
    /// </summary>
    public bool start;
    /// <summary>
    /// Garage tab flags. Each of the Paint, Upgrade and Wheels buttons sets exactly one of the
    /// three and clears the others. All start false, so no tab panel shows until one is picked.
    /// </summary>
    public bool ColSelect;
    public bool WheelSelect;
    public bool TuningSelect;
    public GUIStyle myStyle;
    /// <summary>
    /// Time.time of the last Escape that left the garage or the new-game view; Update uses it to
    /// ignore the menu's quit toggle for 0.2 s afterwards.
    /// </summary>
    public float returnTime;
    /// <summary>
    /// Backgrounds swapped onto the tab styles. Both are cast to Texture2D when used, so they must
    /// be Texture2D assets or the cast throws.
    /// </summary>
    public Texture selectTex;
    public Texture defaultTex;
    /// <summary>
    /// Body objects whose renderer's material mainTexture receives the colour textures, one per
    /// car.
    /// </summary>
    public Transform Car1c;
    public Transform Car2c;
    public Transform Car3c;
    public Transform Car4c;
    public Transform Car5c;
    public Transform Car6c;
    public Transform Car7c;
    /// <summary>
    /// The four wheel objects of each car, LV, RV, LA and RA; Start and FitWheels always retexture
    /// all four of a car together.
    /// </summary>
    public Transform wiel1LV;
    public Transform wiel1RV;
    public Transform wiel1LA;
    public Transform wiel1RA;
    public Transform wiel2LV;
    public Transform wiel2RV;
    public Transform wiel2LA;
    public Transform wiel2RA;
    public Transform wiel3LV;
    public Transform wiel3RV;
    public Transform wiel3LA;
    public Transform wiel3RA;
    public Transform wiel4LV;
    public Transform wiel4RV;
    public Transform wiel4LA;
    public Transform wiel4RA;
    public Transform wiel5LV;
    public Transform wiel5RV;
    public Transform wiel5LA;
    public Transform wiel5RA;
    public Transform wiel6LV;
    public Transform wiel6RV;
    public Transform wiel6LA;
    public Transform wiel6RA;
    public Transform wiel7LV;
    public Transform wiel7RV;
    public Transform wiel7LA;
    public Transform wiel7RA;
    /// <summary>
    /// Colour textures, eight per car. The colour number used by Start, PaintCar and the "ColorN"
    /// keys picks among them in this order: 1 Red, 2 Orange, 3 Silver, 4 Blue, 5 White, 6 Black, 7
    /// Green, 8 DBlack.
    /// </summary>
    public Texture Car1Red;
    public Texture Car2Red;
    public Texture Car3Red;
    public Texture Car4Red;
    public Texture Car5Red;
    public Texture Car6Red;
    public Texture Car7Red;
    public Texture Car1Orange;
    public Texture Car2Orange;
    public Texture Car3Orange;
    public Texture Car4Orange;
    public Texture Car5Orange;
    public Texture Car6Orange;
    public Texture Car7Orange;
    public Texture Car1Silver;
    public Texture Car2Silver;
    public Texture Car3Silver;
    public Texture Car4Silver;
    public Texture Car5Silver;
    public Texture Car6Silver;
    public Texture Car7Silver;
    public Texture Car1Blue;
    public Texture Car2Blue;
    public Texture Car3Blue;
    public Texture Car4Blue;
    public Texture Car5Blue;
    public Texture Car6Blue;
    public Texture Car7Blue;
    public Texture Car1White;
    public Texture Car2White;
    public Texture Car3White;
    public Texture Car4White;
    public Texture Car5White;
    public Texture Car6White;
    public Texture Car7White;
    public Texture Car1Black;
    public Texture Car2Black;
    public Texture Car3Black;
    public Texture Car4Black;
    public Texture Car5Black;
    public Texture Car6Black;
    public Texture Car7Black;
    public Texture Car1DBlack;
    public Texture Car2DBlack;
    public Texture Car3DBlack;
    public Texture Car4DBlack;
    public Texture Car5DBlack;
    public Texture Car6DBlack;
    public Texture Car7DBlack;
    public Texture Car1Green;
    public Texture Car2Green;
    public Texture Car3Green;
    public Texture Car4Green;
    public Texture Car5Green;
    public Texture Car6Green;
    public Texture Car7Green;
    /// <summary>
    /// Wheel textures. Wheel number n, stored per car under "WheelN", selects WheelnTex, so valid
    /// wheel numbers run from 1 to 6.
    /// </summary>
    public Texture Wheel1Tex;
    public Texture Wheel2Tex;
    public Texture Wheel3Tex;
    public Texture Wheel4Tex;
    public Texture Wheel5Tex;
    public Texture Wheel6Tex;
    /// <summary>
    /// Read once from "HighScore" in Start and shown under the Highscore label on the main menu.
    /// </summary>
    public int highscore;
    public GUIStyle styleHigh;
    public GUIStyle styleHigh2;
    /// <summary>
    /// Saved colour number per car. 0, the PlayerPrefs default for a missing key, matches no branch
    /// in Start, so the model keeps whatever material it has in the scene.
    /// </summary>
    public int Car1Color;
    public int Car2Color;
    public int Car3Color;
    public int Car4Color;
    public int Car5Color;
    public int Car6Color;
    public int Car7Color;
    /// <summary>
    /// Saved wheel number per car, 1 to 6; as with the colours, 0 leaves the scene's wheel textures
    /// in place.
    /// </summary>
    public int Car1Wheel;
    public int Car2Wheel;
    public int Car3Wheel;
    public int Car4Wheel;
    public int Car5Wheel;
    public int Car6Wheel;
    public int Car7Wheel;
    public bool Musix;
    public GUIStyle styleAbout;
    public GUIStyle styleSettings;
    public GUIStyle styleSettings2;
    public GUIStyle style30;
    /// <summary>
    /// Pending confirmation for buying a paint colour. The swatch sets it only when the colour is
    /// not owned and money covers the price.
    /// </summary>
    public bool sureGreen;
    public bool sureOrange;
    public bool sureSilver;
    public bool sureBlue;
    public bool sureGrey;
    public bool sureWhite;
    public bool sureBlack;
    /// <summary>
    /// Cached copy of the stored "Money" value. It is shown in the garage and used for every
    /// affordability check. Each purchase and bonus changes both this field and the stored key by
    /// the same amount.
    /// </summary>
    public int money;
    /// <summary>
    /// Raises a not-enough dialog. The level chooser and the garage each draw their own, and
    /// KiesLevel decides which one appears.
    /// </summary>
    public bool notEnough;
    public GUIStyle styleEnough;
    public GUIStyle styleEnough2;
    public GUIStyle styleEnough4;
    public GUIStyle nosebird;
    /// <summary>
    /// True means the colour is owned, read from the colour's own key being 1. Red has no flag and
    /// is always free.
    /// </summary>
    public bool greenLock;
    public bool orangeLock;
    public bool silverLock;
    public bool blueLock;
    public bool whiteLock;
    public bool greyLock;
    public bool blackLock;
    /// <summary>
    /// True means the wheel is owned, from its "WheelNlock" key being 1. The wheel 1 button fits
    /// its wheel without checking any flag.
    /// </summary>
    public bool wheel1Lock;
    public bool wheel2Lock;
    public bool wheel3Lock;
    public bool wheel4Lock;
    public bool wheel5Lock;
    public bool wheel6Lock;
    /// <summary>
    /// Pending confirmation for buying wheels 2 to 6, set by the wheel button when the wheel is not
    /// owned and at least 1000 is available.
    /// </summary>
    public bool sureWheel2;
    public bool sureWheel3;
    public bool sureWheel4;
    public bool sureWheel5;
    public bool sureWheel6;
    /// <summary>
    /// Pending confirmation for buying the lava level for 10000.
    /// </summary>
    public bool sureLevelLava;
    /// <summary>
    /// Volume slider, 0 to 10. Update sets AudioListener.volume to a tenth of it every frame, so a
    /// change is heard at once. The settings Ok saves it as an int.
    /// </summary>
    public float hSliderValue;
    /// <summary>
    /// Gyroscope sensitivity slider, 0 to 10, loaded from and saved to the "Gyro" key.
    /// </summary>
    public float GSliderValue;
    public GUIStyle slotje3;
    /// <summary>
    /// True when the lava level is owned, from "levelLava" being 1. Pressing the owned lava button
    /// raises the extra-content prompt rather than loading a scene.
    /// </summary>
    public bool LavaLevelLock;
    /// <summary>
    /// Next upgrade prices for engine, brakes and handling. Start replaces these 200 initialisers
    /// with 2000 plus 2000 per stored level, and each purchase adds 2000.
    /// </summary>
    public int Tune1Cost = 200;
    public int Tune2Cost = 200;
    public int Tune3Cost = 200;
    public bool SureTune1;
    public bool SureTune2;
    public bool SureTune3;
    /// <summary>
    /// Displayed upgrade levels, each one more than its stored count; stored "Brakes" 0 shows level
    /// 1.
    /// </summary>
    public int BrakesLevel;
    public int HandlingLevel;
    public int EngineLevel;
    public GUIStyle tune1;
    public GUIStyle tune2;
    public GUIStyle tune3;
    /// <summary>
    /// True while the quit dialog is open on the main menu; Escape on the bare menu toggles it.
    /// </summary>
    public bool pause;
    /// <summary>
    /// Open flags of the about and settings side panels on the main menu.
    /// </summary>
    public bool about;
    public bool settings;
    /// <summary>
    /// Sign-in prompt flags. OnGUI shows the prompt while ask is false. It forces ask back to false
    /// on each call while signed out and dontask is false. The prompt therefore stays until "not
    /// now" or the sign-in button sets dontask, or sign-in succeeds. dontask is not stored, so the
    /// prompt returns each time this component starts.
    /// </summary>
    public bool ask;
    public GUIStyle styleLogin2;
    public GUIStyle styleCancel;
    public bool dontask;
    /// <summary>
    /// Level chooser open. The garage Start button sets it for an owned car; while set, the
    /// car-select section is not drawn.
    /// </summary>
    public bool KiesLevel;
    /// <summary>
    /// Ad-free state: Start sets it when the stored "noAds" value is exactly 5. It stops the
    /// interstitials that Start and the quit dialog would otherwise show.
    /// </summary>
    public bool NOA;
    /// <summary>
    /// Another view that OnGUI marks by lowering lucht and showing a banner button; within this
    /// class it is only cleared, by Escape in Update.
    /// </summary>
    public bool playNew;
    /// <summary>
    /// The extra-content prompt. While it is up the level buttons are not drawn, and Escape closes
    /// only the prompt.
    /// </summary>
    public bool ShowExtra;

    /// <summary>
    /// Unity calls every Awake before any Start, so these plugin calls come before the
    /// StartConnections call in Start.
    /// </summary>
    public void Awake()
    {
        GPGSUnityPlugin.EnableDebugLog(true);
        GPGSUnityPlugin.StartPlay(true);
    } 


    /// <summary>
    /// Restores the saved state. Order matters in a few places: the "carN" default is written
    /// before car is read, and the "Defaults3" defaults before the sliders read them. Money and the
    /// ownership flags are loaded before any OnGUI call uses them. It needs an object tagged
    /// "carTUNE" with a TunecarDing component. Without one, FindGameObjectWithTag returns null and
    /// the GetComponent call on it throws, so the rest of Start does not run.
    /// </summary>
    public void Start()
    {
        

        



        // Any value other than 5, including the default 0 on a first run, leaves ads on.
        if (PlayerPrefs.GetInt("noAds") == 5)
        {
            NOA = true;
        }



        if (NOA == false)
        {
            // Initialises the ad binding, caches an interstitial and shows one straight away, only
            // when ads are on.
            Chartboost.CBBinding.init();
            Chartboost.CBBinding.cacheInterstitial(null);
            Chartboost.CBBinding.showInterstitial(null);
        }

        // Restores the bonus labels so the free-cash panel shows "claimed" for bonuses taken in
        // earlier runs.
        if (PlayerPrefs.GetInt("facebook") == 1)
        {
            facebookVink = true;
            fbText = "claimed";
        }

        if (PlayerPrefs.GetInt("google") == 1)
        {
            googleVink = true;
            ggText = "claimed";
        }


        

        // One-time starting grant: on the first run the flag reads 0, so 5000 is added to the
        // stored money and the flag is set to 1. The money field is read further down, so it
        // already includes the grant.
        if (PlayerPrefs.GetInt("BonusMoney") == 0)
        {

           
             PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 5000);
             PlayerPrefs.SetInt("BonusMoney", 1);
           
        }

        

           GameObject go = GameObject.FindGameObjectWithTag("carTUNE");

           // ask starts true, but OnGUI sets it back to false on its first call while signed out
           // and not dismissed. The prompt therefore still appears.
           ask = true;


           // 0 is the default for a missing key; storing 1 keeps car within 1..7 from the very
           // first run.
           if (PlayerPrefs.GetInt("carN") == 0)
           {
               PlayerPrefs.SetInt("carN", 1);
           }

           car = PlayerPrefs.GetInt("carN");



	GPGSUnityPlugin.StartConnections ();


        // When TunecarDing reports play, the main menu is skipped. The camera starts its play
        // mode, start is set so the menu is not drawn, and the IAP panel is hidden.
        if (go.GetComponent<TunecarDing>().play == true)
        {
            camera2.GetComponent<CameraMain2>().play = true;
            start = true;
            IapTransform.transform.GetComponent<IAP>().show = false;

        }




        highscore = PlayerPrefs.GetInt("HighScore");



        // Writes a volume and gyro of 5 once. Without this, a first run would read 0 for both and
        // start muted.
        if (PlayerPrefs.GetInt("Defaults3") == 0)
        {
            PlayerPrefs.SetInt("Volume", 5);
            PlayerPrefs.SetFloat("Gyro", 5);
            PlayerPrefs.SetInt("Defaults3", 1);
        }


        // Volume is stored as an int, so the slider always resumes at a whole value.
        hSliderValue = PlayerPrefs.GetInt("Volume");
        GSliderValue = PlayerPrefs.GetFloat("Gyro");



        // Each price is 2000 plus 2000 per level already bought. For example, stored Engine 2
        // gives Tune1Cost 6000 and EngineLevel 3. The upgrade buttons keep the same relation by
        // adding 2000 and 1 per purchase.
        Tune1Cost = 2000 + (PlayerPrefs.GetInt("Engine") * 2000);
        Tune2Cost = 2000 + (PlayerPrefs.GetInt("Brakes") * 2000);
        Tune3Cost = 2000 + (PlayerPrefs.GetInt("Handling") * 2000);

        EngineLevel = 1 + PlayerPrefs.GetInt("Engine");
        BrakesLevel = 1 + PlayerPrefs.GetInt("Brakes");
        HandlingLevel = 1 + PlayerPrefs.GetInt("Handling");



        // Each ownership flag turns true only when its key is exactly 1, the value Purchase
        // writes.
        if (PlayerPrefs.GetInt("car2lock") == 1)
        {
            car2Lock = true;
        }

        if (PlayerPrefs.GetInt("car3lock") == 1)
        {
            car3Lock = true;
        }

        if (PlayerPrefs.GetInt("car4lock") == 1)
        {
            car4Lock = true;
        }

        if (PlayerPrefs.GetInt("car5lock") == 1)
        {
            car5Lock = true;
        }

        if (PlayerPrefs.GetInt("car6lock") == 1)
        {
            car6Lock = true;
        }

        if (PlayerPrefs.GetInt("car7lock") == 1)
        {
            car7Lock = true;
        }

        // Paint colours; red has no key and is always available.
        if (PlayerPrefs.GetInt("Green") == 1)
        {
            greenLock = true;
        }
        if (PlayerPrefs.GetInt("Orange") == 1)
        {
            orangeLock = true;
        }
        if (PlayerPrefs.GetInt("Silver") == 1)
        {
            silverLock = true;
        }
        if (PlayerPrefs.GetInt("Blue") == 1)
        {
            blueLock = true;
        }
        if (PlayerPrefs.GetInt("White") == 1)
        {
            whiteLock = true;
        }
        if (PlayerPrefs.GetInt("Grey") == 1)
        {
            greyLock = true;
        }
        if (PlayerPrefs.GetInt("Black") == 1)
        {
            blackLock = true;
        }

        // Wheel ownership uses the "WheelNlock" keys, distinct from the "WheelN" keys that hold
        // each car's fitted wheel.
        if (PlayerPrefs.GetInt("Wheel2lock") == 1)
        {
            wheel2Lock = true;
        }
        if (PlayerPrefs.GetInt("Wheel3lock") == 1)
        {
            wheel3Lock = true;
        }
        if (PlayerPrefs.GetInt("Wheel4lock") == 1)
        {
            wheel4Lock = true;
        }
        if (PlayerPrefs.GetInt("Wheel5lock") == 1)
        {
            wheel5Lock = true;
        }
        if (PlayerPrefs.GetInt("Wheel6lock") == 1)
        {
            wheel6Lock = true;
        }
        if (PlayerPrefs.GetInt("levelLava") == 1)
        {
            LavaLevelLock = true;
        }
        
    // style13 draws the money in the garage, at a 45th of the width: 36 px at 1620 px. Unlike the
    // OnGUI sizes, it is set only here and does not follow later resolution changes.
    int scaler = Screen.width;

    style13.fontSize = scaler / 45;

    
        // Per-car colour and wheel numbers; 0 means nothing chosen yet.
        Car1Color = PlayerPrefs.GetInt("Color1");
        Car2Color = PlayerPrefs.GetInt("Color2");
        Car3Color = PlayerPrefs.GetInt("Color3");
        Car4Color = PlayerPrefs.GetInt("Color4");
        Car5Color = PlayerPrefs.GetInt("Color5");
        Car6Color = PlayerPrefs.GetInt("Color6");
        Car7Color = PlayerPrefs.GetInt("Color7");

        Car1Wheel = PlayerPrefs.GetInt("Wheel1");
        Car2Wheel = PlayerPrefs.GetInt("Wheel2");
        Car3Wheel = PlayerPrefs.GetInt("Wheel3");
        Car4Wheel = PlayerPrefs.GetInt("Wheel4");
        Car5Wheel = PlayerPrefs.GetInt("Wheel5");
        Car6Wheel = PlayerPrefs.GetInt("Wheel6");
        Car7Wheel = PlayerPrefs.GetInt("Wheel7");

        // Read after the bonus grant above, so a first run starts with the 5000 included.
        money = PlayerPrefs.GetInt("Money");

        // Applies car 1's saved colour using the numbering noted at Car1Red; for example,
        // Car1Color 8 gives Car1DBlack. Values outside 1..8 change nothing. The same block repeats
        // for cars 2 to 7 and agrees with the textures array in PaintCar.
        if (Car1Color == 1)
        {
            Car1c.renderer.material.mainTexture = Car1Red;
        }
        if (Car1Color == 2)
        {
            Car1c.renderer.material.mainTexture = Car1Orange;
        }
        if (Car1Color == 3)
        {
            Car1c.renderer.material.mainTexture = Car1Silver;
        }
        if (Car1Color == 4)
        {
            Car1c.renderer.material.mainTexture = Car1Blue;
        }
        if (Car1Color == 5)
        {
            Car1c.renderer.material.mainTexture = Car1White;
        }
        if (Car1Color == 6)
        {
            Car1c.renderer.material.mainTexture = Car1Black;
        }
        if (Car1Color == 7)
        {
            Car1c.renderer.material.mainTexture = Car1Green;
        }
        if (Car1Color == 8)
        {
            Car1c.renderer.material.mainTexture = Car1DBlack;
        }



        if (Car2Color == 1)
        {
            Car2c.renderer.material.mainTexture = Car2Red;
        }
        if (Car2Color == 2)
        {
            Car2c.renderer.material.mainTexture = Car2Orange;
        }
        if (Car2Color == 3)
        {
            Car2c.renderer.material.mainTexture = Car2Silver;
        }
        if (Car2Color == 4)
        {
            Car2c.renderer.material.mainTexture = Car2Blue;
        }
        if (Car2Color == 5)
        {
            Car2c.renderer.material.mainTexture = Car2White;
        }
        if (Car2Color == 6)
        {
            Car2c.renderer.material.mainTexture = Car2Black;
        }
        if (Car2Color == 7)
        {
            Car2c.renderer.material.mainTexture = Car2Green;
        }
        if (Car2Color == 8)
        {
            Car2c.renderer.material.mainTexture = Car2DBlack;
        }



        if (Car3Color == 1)
        {
            Car3c.renderer.material.mainTexture = Car3Red;
        }
        if (Car3Color == 2)
        {
            Car3c.renderer.material.mainTexture = Car3Orange;
        }
        if (Car3Color == 3)
        {
            Car3c.renderer.material.mainTexture = Car3Silver;
        }
        if (Car3Color == 4)
        {
            Car3c.renderer.material.mainTexture = Car3Blue;
        }
        if (Car3Color == 5)
        {
            Car3c.renderer.material.mainTexture = Car3White;
        }
        if (Car3Color == 6)
        {
            Car3c.renderer.material.mainTexture = Car3Black;
        }
        if (Car3Color == 7)
        {
            Car3c.renderer.material.mainTexture = Car3Green;
        }
        if (Car3Color == 8)
        {
            Car3c.renderer.material.mainTexture = Car3DBlack;
        }



        if (Car4Color == 1)
        {
            Car4c.renderer.material.mainTexture = Car4Red;
        }
        if (Car4Color == 2)
        {
            Car4c.renderer.material.mainTexture = Car4Orange;
        }
        if (Car4Color == 3)
        {
            Car4c.renderer.material.mainTexture = Car4Silver;
        }
        if (Car4Color == 4)
        {
            Car4c.renderer.material.mainTexture = Car4Blue;
        }
        if (Car4Color == 5)
        {
            Car4c.renderer.material.mainTexture = Car4White;
        }
        if (Car4Color == 6)
        {
            Car4c.renderer.material.mainTexture = Car4Black;
        }
        if (Car4Color == 7)
        {
            Car4c.renderer.material.mainTexture = Car4Green;
        }
        if (Car4Color == 8)
        {
            Car4c.renderer.material.mainTexture = Car4DBlack;
        }




        if (Car5Color == 1)
        {
            Car5c.renderer.material.mainTexture = Car5Red;
        }
        if (Car5Color == 2)
        {
            Car5c.renderer.material.mainTexture = Car5Orange;
        }
        if (Car5Color == 3)
        {
            Car5c.renderer.material.mainTexture = Car5Silver;
        }
        if (Car5Color == 4)
        {
            Car5c.renderer.material.mainTexture = Car5Blue;
        }
        if (Car5Color == 5)
        {
            Car5c.renderer.material.mainTexture = Car5White;
        }
        if (Car5Color == 6)
        {
            Car5c.renderer.material.mainTexture = Car5Black;
        }
        if (Car5Color == 7)
        {
            Car5c.renderer.material.mainTexture = Car5Green;
        }
        if (Car5Color == 8)
        {
            Car5c.renderer.material.mainTexture = Car5DBlack;
        }



        if (Car6Color == 1)
        {
            Car6c.renderer.material.mainTexture = Car6Red;
        }
        if (Car6Color == 2)
        {
            Car6c.renderer.material.mainTexture = Car6Orange;
        }
        if (Car6Color == 3)
        {
            Car6c.renderer.material.mainTexture = Car6Silver;
        }
        if (Car6Color == 4)
        {
            Car6c.renderer.material.mainTexture = Car6Blue;
        }
        if (Car6Color == 5)
        {
            Car6c.renderer.material.mainTexture = Car6White;
        }
        if (Car6Color == 6)
        {
            Car6c.renderer.material.mainTexture = Car6Black;
        }
        if (Car6Color == 7)
        {
            Car6c.renderer.material.mainTexture = Car6Green;
        }
        if (Car6Color == 8)
        {
            Car6c.renderer.material.mainTexture = Car6DBlack;
        }



        if (Car7Color == 1)
        {
            Car7c.renderer.material.mainTexture = Car7Red;
        }
        if (Car7Color == 2)
        {
            Car7c.renderer.material.mainTexture = Car7Orange;
        }
        if (Car7Color == 3)
        {
            Car7c.renderer.material.mainTexture = Car7Silver;
        }
        if (Car7Color == 4)
        {
            Car7c.renderer.material.mainTexture = Car7Blue;
        }
        if (Car7Color == 5)
        {
            Car7c.renderer.material.mainTexture = Car7White;
        }
        if (Car7Color == 6)
        {
            Car7c.renderer.material.mainTexture = Car7Black;
        }
        if (Car7Color == 7)
        {
            Car7c.renderer.material.mainTexture = Car7Green;
        }
        if (Car7Color == 8)
        {
            Car7c.renderer.material.mainTexture = Car7DBlack;
        }

        // Puts the saved wheel texture on all four wheels of car 1; Car1Wheel 3 gives Wheel3Tex on
        // each. Cars 2 to 7 follow, with the same mapping that FitWheels uses when saving.
        if (Car1Wheel == 1)
        {
            wiel1LV.renderer.material.mainTexture = Wheel1Tex;
            wiel1LA.renderer.material.mainTexture = Wheel1Tex;
            wiel1RA.renderer.material.mainTexture = Wheel1Tex;
            wiel1RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car1Wheel == 2)
        {
            wiel1LV.renderer.material.mainTexture = Wheel2Tex;
            wiel1LA.renderer.material.mainTexture = Wheel2Tex;
            wiel1RA.renderer.material.mainTexture = Wheel2Tex;
            wiel1RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car1Wheel == 3)
        {
            wiel1LV.renderer.material.mainTexture = Wheel3Tex;
            wiel1LA.renderer.material.mainTexture = Wheel3Tex;
            wiel1RA.renderer.material.mainTexture = Wheel3Tex;
            wiel1RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car1Wheel == 4)
        {
            wiel1LV.renderer.material.mainTexture = Wheel4Tex;
            wiel1LA.renderer.material.mainTexture = Wheel4Tex;
            wiel1RA.renderer.material.mainTexture = Wheel4Tex;
            wiel1RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car1Wheel == 5)
        {
            wiel1LV.renderer.material.mainTexture = Wheel5Tex;
            wiel1LA.renderer.material.mainTexture = Wheel5Tex;
            wiel1RA.renderer.material.mainTexture = Wheel5Tex;
            wiel1RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car1Wheel == 6)
        {
            wiel1LV.renderer.material.mainTexture = Wheel6Tex;
            wiel1LA.renderer.material.mainTexture = Wheel6Tex;
            wiel1RA.renderer.material.mainTexture = Wheel6Tex;
            wiel1RV.renderer.material.mainTexture = Wheel6Tex;
        }



        if (Car2Wheel == 1)
        {
            wiel2LV.renderer.material.mainTexture = Wheel1Tex;
            wiel2LA.renderer.material.mainTexture = Wheel1Tex;
            wiel2RA.renderer.material.mainTexture = Wheel1Tex;
            wiel2RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car2Wheel == 2)
        {
            wiel2LV.renderer.material.mainTexture = Wheel2Tex;
            wiel2LA.renderer.material.mainTexture = Wheel2Tex;
            wiel2RA.renderer.material.mainTexture = Wheel2Tex;
            wiel2RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car2Wheel == 3)
        {
            wiel2LV.renderer.material.mainTexture = Wheel3Tex;
            wiel2LA.renderer.material.mainTexture = Wheel3Tex;
            wiel2RA.renderer.material.mainTexture = Wheel3Tex;
            wiel2RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car2Wheel == 4)
        {
            wiel2LV.renderer.material.mainTexture = Wheel4Tex;
            wiel2LA.renderer.material.mainTexture = Wheel4Tex;
            wiel2RA.renderer.material.mainTexture = Wheel4Tex;
            wiel2RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car2Wheel == 5)
        {
            wiel2LV.renderer.material.mainTexture = Wheel5Tex;
            wiel2LA.renderer.material.mainTexture = Wheel5Tex;
            wiel2RA.renderer.material.mainTexture = Wheel5Tex;
            wiel2RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car2Wheel == 6)
        {
            wiel2LV.renderer.material.mainTexture = Wheel6Tex;
            wiel2LA.renderer.material.mainTexture = Wheel6Tex;
            wiel2RA.renderer.material.mainTexture = Wheel6Tex;
            wiel2RV.renderer.material.mainTexture = Wheel6Tex;
        }


        if (Car3Wheel == 1)
        {
            wiel3LV.renderer.material.mainTexture = Wheel1Tex;
            wiel3LA.renderer.material.mainTexture = Wheel1Tex;
            wiel3RA.renderer.material.mainTexture = Wheel1Tex;
            wiel3RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car3Wheel == 2)
        {
            wiel3LV.renderer.material.mainTexture = Wheel2Tex;
            wiel3LA.renderer.material.mainTexture = Wheel2Tex;
            wiel3RA.renderer.material.mainTexture = Wheel2Tex;
            wiel3RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car3Wheel == 3)
        {
            wiel3LV.renderer.material.mainTexture = Wheel3Tex;
            wiel3LA.renderer.material.mainTexture = Wheel3Tex;
            wiel3RA.renderer.material.mainTexture = Wheel3Tex;
            wiel3RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car3Wheel == 4)
        {
            wiel3LV.renderer.material.mainTexture = Wheel4Tex;
            wiel3LA.renderer.material.mainTexture = Wheel4Tex;
            wiel3RA.renderer.material.mainTexture = Wheel4Tex;
            wiel3RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car3Wheel == 5)
        {
            wiel3LV.renderer.material.mainTexture = Wheel5Tex;
            wiel3LA.renderer.material.mainTexture = Wheel5Tex;
            wiel3RA.renderer.material.mainTexture = Wheel5Tex;
            wiel3RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car3Wheel == 6)
        {
            wiel3LV.renderer.material.mainTexture = Wheel6Tex;
            wiel3LA.renderer.material.mainTexture = Wheel6Tex;
            wiel3RA.renderer.material.mainTexture = Wheel6Tex;
            wiel3RV.renderer.material.mainTexture = Wheel6Tex;
        }


        if (Car4Wheel == 1)
        {
            wiel4LV.renderer.material.mainTexture = Wheel1Tex;
            wiel4LA.renderer.material.mainTexture = Wheel1Tex;
            wiel4RA.renderer.material.mainTexture = Wheel1Tex;
            wiel4RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car4Wheel == 2)
        {
            wiel4LV.renderer.material.mainTexture = Wheel2Tex;
            wiel4LA.renderer.material.mainTexture = Wheel2Tex;
            wiel4RA.renderer.material.mainTexture = Wheel2Tex;
            wiel4RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car4Wheel == 3)
        {
            wiel4LV.renderer.material.mainTexture = Wheel3Tex;
            wiel4LA.renderer.material.mainTexture = Wheel3Tex;
            wiel4RA.renderer.material.mainTexture = Wheel3Tex;
            wiel4RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car4Wheel == 4)
        {
            wiel4LV.renderer.material.mainTexture = Wheel4Tex;
            wiel4LA.renderer.material.mainTexture = Wheel4Tex;
            wiel4RA.renderer.material.mainTexture = Wheel4Tex;
            wiel4RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car4Wheel == 5)
        {
            wiel4LV.renderer.material.mainTexture = Wheel5Tex;
            wiel4LA.renderer.material.mainTexture = Wheel5Tex;
            wiel4RA.renderer.material.mainTexture = Wheel5Tex;
            wiel4RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car4Wheel == 6)
        {
            wiel4LV.renderer.material.mainTexture = Wheel6Tex;
            wiel4LA.renderer.material.mainTexture = Wheel6Tex;
            wiel4RA.renderer.material.mainTexture = Wheel6Tex;
            wiel4RV.renderer.material.mainTexture = Wheel6Tex;
        }


        if (Car5Wheel == 1)
        {
            wiel5LV.renderer.material.mainTexture = Wheel1Tex;
            wiel5LA.renderer.material.mainTexture = Wheel1Tex;
            wiel5RA.renderer.material.mainTexture = Wheel1Tex;
            wiel5RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car5Wheel == 2)
        {
            wiel5LV.renderer.material.mainTexture = Wheel2Tex;
            wiel5LA.renderer.material.mainTexture = Wheel2Tex;
            wiel5RA.renderer.material.mainTexture = Wheel2Tex;
            wiel5RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car5Wheel == 3)
        {
            wiel5LV.renderer.material.mainTexture = Wheel3Tex;
            wiel5LA.renderer.material.mainTexture = Wheel3Tex;
            wiel5RA.renderer.material.mainTexture = Wheel3Tex;
            wiel5RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car5Wheel == 4)
        {
            wiel5LV.renderer.material.mainTexture = Wheel4Tex;
            wiel5LA.renderer.material.mainTexture = Wheel4Tex;
            wiel5RA.renderer.material.mainTexture = Wheel4Tex;
            wiel5RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car5Wheel == 5)
        {
            wiel5LV.renderer.material.mainTexture = Wheel5Tex;
            wiel5LA.renderer.material.mainTexture = Wheel5Tex;
            wiel5RA.renderer.material.mainTexture = Wheel5Tex;
            wiel5RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car5Wheel == 6)
        {
            wiel5LV.renderer.material.mainTexture = Wheel6Tex;
            wiel5LA.renderer.material.mainTexture = Wheel6Tex;
            wiel5RA.renderer.material.mainTexture = Wheel6Tex;
            wiel5RV.renderer.material.mainTexture = Wheel6Tex;
        }


        if (Car6Wheel == 1)
        {
            wiel6LV.renderer.material.mainTexture = Wheel1Tex;
            wiel6LA.renderer.material.mainTexture = Wheel1Tex;
            wiel6RA.renderer.material.mainTexture = Wheel1Tex;
            wiel6RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car6Wheel == 2)
        {
            wiel6LV.renderer.material.mainTexture = Wheel2Tex;
            wiel6LA.renderer.material.mainTexture = Wheel2Tex;
            wiel6RA.renderer.material.mainTexture = Wheel2Tex;
            wiel6RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car6Wheel == 3)
        {
            wiel6LV.renderer.material.mainTexture = Wheel3Tex;
            wiel6LA.renderer.material.mainTexture = Wheel3Tex;
            wiel6RA.renderer.material.mainTexture = Wheel3Tex;
            wiel6RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car6Wheel == 4)
        {
            wiel6LV.renderer.material.mainTexture = Wheel4Tex;
            wiel6LA.renderer.material.mainTexture = Wheel4Tex;
            wiel6RA.renderer.material.mainTexture = Wheel4Tex;
            wiel6RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car6Wheel == 5)
        {
            wiel6LV.renderer.material.mainTexture = Wheel5Tex;
            wiel6LA.renderer.material.mainTexture = Wheel5Tex;
            wiel6RA.renderer.material.mainTexture = Wheel5Tex;
            wiel6RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car6Wheel == 6)
        {
            wiel6LV.renderer.material.mainTexture = Wheel6Tex;
            wiel6LA.renderer.material.mainTexture = Wheel6Tex;
            wiel6RA.renderer.material.mainTexture = Wheel6Tex;
            wiel6RV.renderer.material.mainTexture = Wheel6Tex;
        }


        if (Car7Wheel == 1)
        {
            wiel7LV.renderer.material.mainTexture = Wheel1Tex;
            wiel7LA.renderer.material.mainTexture = Wheel1Tex;
            wiel7RA.renderer.material.mainTexture = Wheel1Tex;
            wiel7RV.renderer.material.mainTexture = Wheel1Tex;
        }
        if (Car7Wheel == 2)
        {
            wiel7LV.renderer.material.mainTexture = Wheel2Tex;
            wiel7LA.renderer.material.mainTexture = Wheel2Tex;
            wiel7RA.renderer.material.mainTexture = Wheel2Tex;
            wiel7RV.renderer.material.mainTexture = Wheel2Tex;
        }
        if (Car7Wheel == 3)
        {
            wiel7LV.renderer.material.mainTexture = Wheel3Tex;
            wiel7LA.renderer.material.mainTexture = Wheel3Tex;
            wiel7RA.renderer.material.mainTexture = Wheel3Tex;
            wiel7RV.renderer.material.mainTexture = Wheel3Tex;
        }
        if (Car7Wheel == 4)
        {
            wiel7LV.renderer.material.mainTexture = Wheel4Tex;
            wiel7LA.renderer.material.mainTexture = Wheel4Tex;
            wiel7RA.renderer.material.mainTexture = Wheel4Tex;
            wiel7RV.renderer.material.mainTexture = Wheel4Tex;
        }
        if (Car7Wheel == 5)
        {
            wiel7LV.renderer.material.mainTexture = Wheel5Tex;
            wiel7LA.renderer.material.mainTexture = Wheel5Tex;
            wiel7RA.renderer.material.mainTexture = Wheel5Tex;
            wiel7RV.renderer.material.mainTexture = Wheel5Tex;
        }
        if (Car7Wheel == 6)
        {
            wiel7LV.renderer.material.mainTexture = Wheel6Tex;
            wiel7LA.renderer.material.mainTexture = Wheel6Tex;
            wiel7RA.renderer.material.mainTexture = Wheel6Tex;
            wiel7RV.renderer.material.mainTexture = Wheel6Tex;
        }


        
        // Caches the more-apps screen, whether or not ads are off.
        Chartboost.CBBinding.cacheMoreApps();


    }

   



    /// <summary>
    /// Runs each frame: positions the car models, handles Escape, then applies the volume. All the
    /// Escape checks read the same key press, so each later block sees flags already changed by
    /// earlier ones. The order below is what lets one press close just one layer.
    /// </summary>
    public void Update()
    {
       


        // Only the selected model stays at display height; every other car goes to y = -200. Each
        // branch sets all seven cars, so the shown car follows car every frame. Car 2 uses
        // 2.087424 and the rest 2.082897. A car value outside 1..7 moves nothing.
        if (car == 1)
        {

            float a = 2.082897f;

            SetHeight(car1, a);


            int b = -200;

            SetHeight(car2, b);


            int c = -200;

            SetHeight(car3, c);


            int d = -200;

            SetHeight(car4, d);


            int e = -200;

            SetHeight(car5, e);

            int f = -200;

            SetHeight(car6, f);

            int h = -200;

            SetHeight(car7, h);
        }

        if (car == 2)
        {

            float a1 = 2.087424f;

            SetHeight(car2, a1);


            int b1 = -200;

            SetHeight(car1, b1);


            int c1 = -200;

            SetHeight(car3, c1);


            int d1 = -200;

            SetHeight(car4, d1);


            int e1 = -200;

            SetHeight(car5, e1);

            int f1 = -200;

            SetHeight(car6, f1);

            int h1 = -200;

            SetHeight(car7, h1);
        }

        if (car == 3)
        {

            float a3 = 2.082897f;

            SetHeight(car3, a3);


            int b3 = -200;

            SetHeight(car2, b3);


            int c3 = -200;

            SetHeight(car1, c3);


            int d3 = -200;

            SetHeight(car4, d3);


            int e3 = -200;

            SetHeight(car5, e3);

            int f3 = -200;

            SetHeight(car6, f3);

            int h3 = -200;

            SetHeight(car7, h3);
        }

        if (car == 4)
        {

            float a4 = 2.082897f;

            SetHeight(car4, a4);


            int b4 = -200;

            SetHeight(car2, b4);


            int c4 = -200;

            SetHeight(car3, c4);


            int d4 = -200;

            SetHeight(car1, d4);


            int e4 = -200;

            SetHeight(car5, e4);

            int f4 = -200;

            SetHeight(car6, f4);

            int h4 = -200;

            SetHeight(car7, h4);
        }

        if (car == 5)
        {

            float a5 = 2.082897f;

            SetHeight(car5, a5);


            int b5 = -200;

            SetHeight(car2, b5);


            int c5 = -200;

            SetHeight(car3, c5);


            int d5 = -200;

            SetHeight(car4, d5);


            int e5 = -200;

            SetHeight(car1, e5);

            int f5 = -200;

            SetHeight(car6, f5);

            int h5 = -200;

            SetHeight(car7, h5);
        }

        if (car == 6)
        {

            float a6 = 2.082897f;

            SetHeight(car6, a6);


            int b6 = -200;

            SetHeight(car5, b6);


            int c6 = -200;

            SetHeight(car2, c6);

            int d6 = -200;

            SetHeight(car3, d6);

            int e6 = -200;

            SetHeight(car4, e6);

            int f6 = -200;

            SetHeight(car1, f6);

            int h6 = -200;

            SetHeight(car7, h6);
        }

        if (car == 7)
        {
            int a7 = -200;

            SetHeight(car6, a7);


            float b7 = 2.082897f;

            SetHeight(car7, b7);


            int c7 = -200;

            SetHeight(car5, c7);


            int d7 = -200;

            SetHeight(car2, d7);


            int e7 = -200;

            SetHeight(car3, e7);


            int f7 = -200;

            SetHeight(car4, f7);


            int h7 = -200;

            SetHeight(car1, h7);
        }


        // qg and qn hold true and false for the comparisons below.
        bool qg = true;
        bool qn = false;

        // Leaves the garage for the main menu. It is skipped while the level chooser, the
        // free-cash panel or the extra-content prompt is open, so Escape closes those first. The
        // camera is put back at its fixed menu position and angle, its play flags are cleared, and
        // returnTime is stamped.
        if (Input.GetKeyDown(KeyCode.Escape) && play == qg)
        {
            if (start == qg)
            {
                if (KiesLevel == qn)
                {
                    if (freeCash == qn && ShowExtra == qn)
                    {


                        play = false;
                        start = false;
                        camera2.transform.position = new Vector3(17.25929f, 19.0141f, -22.03246f);
                        camera2.transform.eulerAngles = new Vector3(31.91729f, 340.4809f, 2.314472f);
                        camera2.GetComponent<CameraMain2>().play = false;
                        camera2.GetComponent<CameraMain2>().play2 = false;
                        camera2.GetComponent<CameraMain2>().oneTime = false;

                        WheelSelect = false;
                        TuningSelect = false;
                        returnTime = Time.time;

                                                IapTransform.transform.GetComponent<IAP>().show = true;
                    }

                }
            }


        }



         // Leaves the new-game view the same way and back to the same camera pose, unless the
         // extra-content prompt is open.
         if (Input.GetKeyDown(KeyCode.Escape) && playNew == true)
        {
           
                if (ShowExtra == qn)
                {


                    play = false;
                    playNew = false;
                    start = false;
                    camera2.transform.position = new Vector3(17.25929f, 19.0141f, -22.03246f);
                    camera2.transform.eulerAngles = new Vector3(31.91729f, 340.4809f, 2.314472f);
                    camera2.GetComponent<CameraMain2>().newGame = false;
                    camera2.GetComponent<CameraMain2>().newPlay = false;
                    camera2.GetComponent<CameraMain2>().play = false;
                    camera2.GetComponent<CameraMain2>().oneTime = false;
                    returnTime = Time.time;
                    IapTransform.transform.GetComponent<IAP>().show = true;

                }
            }


        


        // Runs after the garage-exit block, which required freeCash to be false, so this press
        // only closes the panel.
        if (Input.GetKeyDown(KeyCode.Escape) && freeCash == qg)
        {
            freeCash = false;

        }

        // On the bare menu Escape toggles the quit dialog. It does nothing while about or settings
        // is open; the next two blocks close those instead.
        if (Input.GetKeyDown(KeyCode.Escape) && play == qn && start == qn && about == qn && settings == qn)
        {


            // Closing the dialog puts the time scale back to 1.
            if (pause == qg)
            {
                Time.timeScale = 1;
            }

            // The 0.2-second window swallows the same Escape press that just left the garage. The
            // garage-exit block runs earlier in this Update, sets play and start to false and stamps
            // returnTime, so this block now matches too. Time.time - returnTime is 0 here, so the
            // quit prompt does not open on that press.
            if (!(Time.time - returnTime <= 0.2f))
            {
                pause = !pause;
            }

        }




        // Closes the about panel; the quit toggle above required about to be false, so it did not
        // fire on this press.
        if (Input.GetKeyDown(KeyCode.Escape) && play == qn && about == qg)
        {



            about = false;

        }

     

         // Closes the settings panel without saving the sliders; their values stay in the fields
         // for this run.
         if (Input.GetKeyDown(KeyCode.Escape) && play == qn && settings == qg)
        {
  

            settings = false;

        }


        // Closes the level chooser unless the extra-content prompt is open. It runs before the
        // ShowExtra block, so a press that closes the prompt does not also close the chooser.
        if (Input.GetKeyDown(KeyCode.Escape) && play == qg && KiesLevel == qg)
        {
            if (ShowExtra == qn)
            {
                KiesLevel = false;
            }

        }

       

        if (Input.GetKeyDown(KeyCode.Escape) && ShowExtra == qg)
        {

            ShowExtra = false;

        }




        // Maps the 0..10 slider to a volume of 0..1; 5 gives 0.5.
        AudioListener.volume = hSliderValue / 10;
        
    }


    /// <summary>
    /// Called by name through Invoke from the quit dialog, so the method name and that string must
    /// stay the same.
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }
    
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event, and every control is created
    /// again on each call. A button returns true only on the call that handles its click, so all
    /// state is kept in fields. Flags pick the section: the main menu when play and start are
    /// false, the level chooser when play and KiesLevel are set, and the garage when play is set
    /// without KiesLevel. Panels and overlays come last so they draw on top.
    /// </summary>
    public void OnGUI()
    {

        // Once signed in, the prompt is treated as answered for the rest of this run.
        if (GPGSUnityPlugin.IsSignedIn() == true)
        {
            dontask = true;
            ask = true;
        }
        
        bool qn = false;
        bool qg = true;
        
        // While signed out and not dismissed, ask is forced false on every call, which makes the
        // menu below draw the sign-in prompt.
        if (ask == qg && dontask == qn && GPGSUnityPlugin.IsSignedIn() == qn)
        {
            ask = false;
        }



        

        

        // x is the divisor used to centre the dialogs, so screenWidth / x is the screen centre.
        int x = 2;

        
		int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        // Font sizes are worked out again on every call from the current width, using integer
        // division. At 1280 px, style gets 64 and style1 gets 25.
        style.fontSize = screenWidth / 20;

        slotje2.fontSize = screenWidth / 60;
        

        // Shifts style's text right by a 25th of the width and keeps its vertical offset.
        int sx = screenWidth / 25;

        style.contentOffset = new Vector2(sx, style.contentOffset.y);

        style1.fontSize = screenWidth / 50;
        style2.fontSize = screenWidth / 50;
        style3.fontSize = screenWidth / 50;

        style5.fontSize = screenWidth / 20;
        styleEnough.fontSize = screenWidth / 20;
        styleEnough2.fontSize = screenWidth / 20;
        styleEnough4.fontSize = screenWidth / 30;
        StyleLoading.fontSize = screenWidth / 30;

        styleAbout.fontSize = screenWidth / 30;
        styleSettings.fontSize = screenWidth / 30;

        tune1.fontSize = screenWidth / 40;
        tune2.fontSize = screenWidth / 40;
        tune3.fontSize = screenWidth / 40;

        
        styleSettings2.fontSize = screenWidth / 50;
        style30.fontSize = screenWidth / 40;
        styleNEW.fontSize = screenWidth / 40;

        // Main menu and its dialogs, drawn only while neither play nor start is set.
        if (play == qn && start == qn)
        {
            if (pause == qg)
            {

               
                // Centred dialog: with x = 2 the left edge is w/2 - w/4 and the width is w/2. At
                // 1280x720 that is a 640x360 box at (320, 180).
                GUI.Box(new Rect(screenWidth / x - screenWidth / x * 0.5f, screenHeight / x - screenHeight / x * 0.5f, screenWidth / x, screenHeight / x), "Are you sure you want to quit?", styleEnough4);

                // Yes schedules QuitGame after three seconds, sets the IAP component's NOA, and
                // raises the closing overlay. It shows an interstitial when ads are on.
                if (GUI.Button(new Rect(screenWidth / x - screenWidth / 4.6f, screenHeight / x + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Yes", styleEnough2))
                {
                    Invoke("QuitGame", 3);
                    IapTransform.transform.GetComponent<IAP>().NOA = true;
                    
                    quit = true;
                    if (NOA == false)
                    {
                        Chartboost.CBBinding.showInterstitial(null);
                    }
                }


                if (GUI.Button(new Rect(screenWidth / x + screenWidth / 4 * 0.5f - screenWidth / 20, screenHeight / x + screenHeight / 6, screenWidth / 7, screenHeight / 13), "No", styleEnough2))
                {
                    pause = false;
                }

            }




           




            // The menu itself is drawn only while the quit dialog and both side panels are closed.
            if (pause == qn && about == qn && settings == qn)
            {

                // Sign-in prompt. Both of its buttons set ask and dontask, so it does not return
                // during this run.
                if (ask == qn)
                {
                    styleLogin2.fontSize = screenWidth / 40;
                    GUI.Box(new Rect(screenWidth / x - screenWidth / 1.5f * 0.5f, screenHeight / 2 - screenHeight / 4 * 0.5f, screenWidth / 1.5f, screenHeight /4), "Please sign in with your Google+ account to enable \nleaderboards and achievements" ,styleLogin2);





                    styleCancel.fontSize = screenWidth / 45;
                    if (GUI.Button(new Rect(screenWidth / 2 - screenWidth / 4, screenHeight / 1.9f, screenWidth/9, screenHeight/15), "not now", styleCancel))
                    {
                        ask = true;
                        dontask = true;
                    }

                    if (GUI.Button(new Rect(screenWidth / 2 + screenWidth / 8, screenHeight / 2, screenWidth / 6, screenHeight / 10), "", styleLogin))
                    {
                        GPGSUnityPlugin.BeginUserInitiatedSignIn();
                        ask = true;
                        dontask = true;
                        
                    }
                }
                
                // Play hands control to the camera and sets start, which stops this menu from
                // being drawn on the next call.
                if (GUI.Button(new Rect(screenWidth - screenWidth / 5, screenHeight - screenHeight / 5, screenWidth / 6, screenHeight / 6), "Play", style5))
                {
                    camera2.GetComponent<CameraMain2>().play = true;
                                        IapTransform.transform.GetComponent<IAP>().show = false;
                    start = true;

                }


                if (GUI.Button(new Rect(screenWidth / 40, screenHeight - screenHeight / 7, screenWidth / 6, screenHeight / 10), "About", styleAbout))
                {
                    about = true;
                }

                if (GUI.Button(new Rect(screenWidth / 40, screenHeight - screenHeight / 4, screenWidth / 6, screenHeight / 10), "Settings", styleAbout))
                {
                    settings = true;
                }
                // Leaderboard and achievement buttons open the plugin's views when signed in, and
                // raise the sign-in-needed dialog otherwise.
                if (GUI.Button(new Rect(screenWidth / 1.5f, screenHeight - screenHeight / 5, screenWidth / 10, screenWidth / 10), "", styleLeader))
                {
                    if(GPGSUnityPlugin.IsSignedIn() == true)
                    {
                        GPGSUnityPlugin.ShowLeaderboards();
                    }
                    else
                    {
                        signit = true;
                    }

                }

                if (GUI.Button(new Rect(screenWidth / 1.8f, screenHeight - screenHeight / 5, screenWidth / 10, screenWidth / 10), "", styleAchy))
                {
                    if(GPGSUnityPlugin.IsSignedIn() == true)
                    {
                        GPGSUnityPlugin.ShowAchievements();
                    }
                    else
                    {
                        signit = true;
                    }
                    

                }


                // The sign-in button at the left is drawn only while signed out.
                if (GPGSUnityPlugin.IsSignedIn() == false)
                {
					if(NOA == false)
					{
                    	if (GUI.Button(new Rect(screenWidth / 40, screenHeight - screenHeight / 2.8f, screenWidth / 6, screenHeight / 10), "", styleLogin))
                    	{
							GPGSUnityPlugin.BeginUserInitiatedSignIn();
                    	}
					}
					if(NOA == true)
						{
                    		if (GUI.Button(new Rect(screenWidth / 40, screenHeight - screenHeight / 2.8f, screenWidth / 6, screenHeight / 10), "", styleLogin))
                    			{
									GPGSUnityPlugin.BeginUserInitiatedSignIn();
                   				}
						}
                }



                // High score label and value, stacked in the top-left corner.
                styleHigh.fontSize = screenWidth / 20;
                styleHigh2.fontSize = screenWidth / 25;

                GUI.Box(new Rect(screenWidth / 100, screenHeight / 100, screenWidth / 5, screenHeight / 10), "Highscore", styleHigh);
                GUI.Box(new Rect(screenWidth / 100, screenHeight / 10, screenWidth / 5, screenHeight / 10), "" + highscore, styleHigh2);

            }




            // Left-hand panel two fifths of the width wide. Each link button opens its target with
            // Application.OpenURL and leaves the panel open; Cancel or Escape closes it.
            if (about == qg)
            {

                GUI.Box(new Rect(0, 0, screenWidth / 2.5f, screenHeight), "", styleEnough4);

                style3.fontSize = screenWidth / 40;

                GUI.Box(new Rect(0, 0, screenWidth / 2.5f, screenHeight / 10), "Developed by Norvatia", style3);


                if (GUI.Button(new Rect(0, screenHeight / 9, screenWidth / 2.5f, screenHeight / 10), "• norvatia.example", style30))
                {
                    Application.OpenURL("http://norvatia.example/");
                }

                if (GUI.Button(new Rect(0, screenHeight / 5.5f, screenWidth / 2.5f, screenHeight / 10), "• Facebook page", style30))
                {
                    Application.OpenURL("https://www.facebook.com/pages/Norvatia/100000000000001");
                }

                if (GUI.Button(new Rect(0, screenHeight / 4, screenWidth / 2.5f, screenHeight / 10), "• E-mail", style30))
                {
                    Application.OpenURL("mailto:contact@norvatia.example?subject=3D Traffic Racing &body=Hello Norvatia,");
                }


                if (GUI.Button(new Rect(screenWidth / 4, screenHeight - screenHeight / 12, screenWidth / 7, screenHeight / 13), "Cancel", styleAbout))
                {
                    about = false;
                }

            }


            // The sliders change the fields at once, and Update applies the volume every frame.
            // Only Ok writes them to PlayerPrefs.
            if (settings == qg)
            {

                GUI.Box(new Rect(0, 0, screenWidth / 2.5f, screenHeight), "Settings", styleSettings);




                if (GUI.Button(new Rect(screenWidth / 4, screenHeight - screenHeight / 12, screenWidth / 7, screenHeight / 13), "Ok", styleAbout))
                {
                    // The volume is cast to int, so 7.6 is saved as 7.
                    PlayerPrefs.SetInt("Volume", (int)hSliderValue);
                    PlayerPrefs.SetFloat("Gyro", GSliderValue);
                    settings = false;
                }


                if (GPGSUnityPlugin.IsSignedIn() == true)
                {
                if (GUI.Button(new Rect(screenWidth / 8, screenHeight - screenHeight / 5, screenWidth / 7, screenHeight / 13), "Sign out", styleAbout))
                {

                    GPGSUnityPlugin.SignOut();

                }
                }


                GUI.Box(new Rect(screenWidth / 10, screenHeight / 10, screenWidth / 5, screenHeight / 10), "Main Volume", styleSettings2);


                hSliderValue = GUI.HorizontalSlider(new Rect(screenWidth / 10, screenHeight / 7, screenWidth / 5, screenHeight / 10), hSliderValue, 0, 10);

                GUI.Box(new Rect(screenWidth / 10, screenHeight / 4.8f, screenWidth / 5, screenHeight / 10), "Gyroscope Sensitivity", styleSettings2);

                GSliderValue = GUI.HorizontalSlider(new Rect(screenWidth / 10, screenHeight / 4, screenWidth / 5, screenHeight / 10), GSliderValue, 0, 10);

            }


            // Sign-in-needed dialog, drawn over the menu until its Ok is pressed.
            if (signit == qg)
            {
                GUI.Box(new Rect(screenWidth / x - screenWidth / x * 0.5f, screenHeight / x - screenHeight / x * 0.5f, screenWidth / x, screenHeight / x), "Please sign in with\nGoogle+ to enable this\nfeature", styleEnough);

                if (GUI.Button(new Rect(screenWidth / x - screenWidth / 7 * 0.5f, screenHeight / x + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Ok", styleEnough2))
                {
                    signit = false;
                }


            }

        }



        // Level chooser, a full-screen box with a water and a lava button.
        if (play == qg && KiesLevel == qg)
        {
            GUI.Box(new Rect(0, 0, screenWidth, screenHeight), "Choose your level", styleEnough);

            // The level buttons lie under the extra-content prompt's No and Yes, and the first button
            // drawn takes a click, so they are left out while the prompt is up.
            if (ShowExtra == qn && GUI.Button(new Rect(screenWidth / 2 - screenWidth / 8 - screenWidth / 5, screenHeight / 2 - screenHeight / 6, screenWidth / 4, screenWidth / 4), "", styleWater))
            {
                // The scene name is "water" plus the car number; car 3 loads "water3". loading
                // keeps the overlay up until the scene changes.
                loading = true;
                if (car >= 1 && car <= 7)
                {
                    Application.LoadLevel("water" + car);
                }
            }

            // The lava level is mirrored from the water button about the centre. Owned, it raises
            // the extra-content prompt; else it opens the 10000 confirmation when the money is there.
            if (ShowExtra == qn && GUI.Button(new Rect(screenWidth / 2 - screenWidth / 8 + screenWidth / 5, screenHeight / 2 - screenHeight / 6, screenWidth / 4, screenWidth / 4), "", styleLava))
            {
                if (LavaLevelLock == qg)
                {
                    ShowExtra = true;
                }
                else if (money > 9999)
                {
                    sureLevelLava = true;
                }
                else
                {
                    notEnough = true;
                }
            }

            // Drawn after the lava button so the lock and its 10000 price cover it; the price
            // label sits a 40th of the height lower.
            if (LavaLevelLock == qn)
            {
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 8 + screenWidth / 5, screenHeight / 2 - screenHeight / 6, screenWidth / 4, screenWidth / 4), "", lavaLock);
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 8 + screenWidth / 5, screenHeight / 2 - screenHeight / 6 + screenHeight / 40, screenWidth / 4, screenWidth / 4), "10000", slotjeL);
            }


            // This dialog sits a sixth of the height below the centred ones. It has No on the left
            // and Yes on the right, the reverse of ConfirmChoice.
            if (sureLevelLava == qg)
            {
                GUI.Box(new Rect(screenWidth / x - screenWidth / x * 0.5f, screenHeight / x - screenHeight / x * 0.5f + screenHeight / 6, screenWidth / x, screenHeight / x), "Are you sure?", styleEnough);

                if (GUI.Button(new Rect(screenWidth / x - screenWidth / 4.6f, screenHeight / x + screenHeight / 6 + screenHeight / 6, screenWidth / 7, screenHeight / 13), "No", styleEnough2))
                {
                    sureLevelLava = false;
                }

                if (GUI.Button(new Rect(screenWidth / x + screenWidth / 4 * 0.5f - screenWidth / 20, screenHeight / x + screenHeight / 6 + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Yes", styleEnough2))
                {
                    // Purchase checks the money again. If it falls short, Purchase returns false
                    // and raises notEnough, so the flag turns true only on a paid buy.
                    LavaLevelLock = Purchase("levelLava", 10000);
                    sureLevelLava = false;
                }
            }


            // The level chooser's own not-enough dialog; the garage draws a different one for the
            // same flag.
            if (notEnough == qg)
            {
                GUI.Box(new Rect(screenWidth / x - screenWidth / x * 0.5f, screenHeight / x - screenHeight / x * 0.5f, screenWidth / x, screenHeight / x), "Not enough cash", styleEnough);

                if (GUI.Button(new Rect(screenWidth / x - screenWidth / 7 * 0.5f, screenHeight / x + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Ok", styleEnough2))
                {
                    notEnough = false;
                }
            }
        }



        // Garage: car selection, purchase and the paint, upgrade and wheel tabs.
        if (play == qg && KiesLevel == qn)
        {
            // Stats panel per car, indexed by car - 1, so car 1 shows stats1.
            GUIStyle[] carStats = { stats1, stats2, stats3, stats4, stats5, stats6, stats7 };

            if (car >= 1 && car <= 7)
            {
                GUI.Box(new Rect(screenWidth / 30, screenHeight - screenHeight / 5 - screenHeight / 40, screenWidth / 4.5f, screenHeight / 4.5f), "", carStats[car - 1]);
            }


            // The arrows are sized and placed from the height so they stay square. Each one
            // changes car and the stored "carN" by one. The two stay equal because Start loads car
            // from that key.
            if (car > 1 && GUI.Button(new Rect(screenHeight / 16, screenHeight / 2 - screenHeight / 16, screenHeight / 6, screenHeight / 6), "", styleArrow1))
            {
                car--;
                PlayerPrefs.SetInt("carN", PlayerPrefs.GetInt("carN") - 1);
            }

            if (car < 7 && GUI.Button(new Rect(screenWidth - screenHeight / 6 - screenHeight / 16, screenHeight / 2 - screenHeight / 16, screenHeight / 6, screenHeight / 6), "", styleArrow2))
            {
                car++;
                PlayerPrefs.SetInt("carN", PlayerPrefs.GetInt("carN") + 1);
            }


            GUI.Box(new Rect(screenWidth / 50, screenHeight / 50, screenWidth / 5, screenWidth / 20), "", style12);
            // Money display, drawn over the style12 box with the font set in Start.
            GUI.Box(new Rect(screenWidth / 16, screenHeight / 50, screenWidth / 10, screenWidth / 20), "" + money, style13);


            styleFreeCash.fontSize = screenWidth / 30;
            // Opens the free-cash panel, drawn near the end of this method.
            if (GUI.Button(new Rect(screenWidth - screenWidth / 6 - screenWidth / 40, 0, screenWidth / 6, screenHeight / 10), "Free cash!", styleFreeCash))
            {
                freeCash = true;
            }


            // Start and Buy share one rectangle. IsCarUnlocked makes them exclusive, so an owned
            // car shows Start and an unowned one shows Buy.
            if (IsCarUnlocked(car) && GUI.Button(new Rect(screenWidth - screenWidth / 4, screenHeight - screenHeight / 6, screenWidth / 4, screenHeight / 6), "Start", style))
            {
                KiesLevel = true;
            }


            carslot.fontSize = screenWidth / 12;
            carslot.fontStyle = FontStyle.Bold;
            carprijsText.fontSize = screenWidth / 26;
            carprijsText.fontStyle = FontStyle.Bold;


            // Car 1 never enters here, being always owned. The price comes from CarPrice; car 3
            // shows 25000.
            if (car >= 2 && car <= 7 && IsCarUnlocked(car) == qn)
            {
                int price = CarPrice(car);

                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 5.8f, screenHeight / 2 + screenHeight / 30, screenWidth / 15, screenWidth / 15), "", carprijs);
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 15, screenHeight / 2 + screenHeight / 17, screenWidth / 4.19f, screenWidth / 10), "" + price, carprijsText);
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 8, screenHeight / 2 - screenWidth / 8, screenWidth / 4, screenWidth / 4), "LOCKED", carslot);

                if (GUI.Button(new Rect(screenWidth - screenWidth / 4, screenHeight - screenHeight / 6, screenWidth / 4, screenHeight / 6), "Buy", style))
                {
                    // money > price - 1 is money >= price, so exactly 10000 buys car 2.
                    if (money > price - 1)
                    {
                        SetCarConfirm(car, true);
                    }
                    else
                    {
                        notEnough = true;
                    }
                }
            }


            // Three tabs across the top centre. Each gives its own style the selected background,
            // resets the other two and sets exactly one tab flag.
            if (GUI.Button(new Rect(screenWidth / 2 - (3 * screenWidth / 15 + screenWidth / 20), 0, screenWidth / 7.5f, screenHeight / 10), "Paint", style1))
            {
                style1.normal.background = (Texture2D)selectTex;
                style2.normal.background = (Texture2D)defaultTex;
                style3.normal.background = (Texture2D)defaultTex;
                ColSelect = true;
                WheelSelect = false;
                TuningSelect = false;
            }

            if (GUI.Button(new Rect(screenWidth / 2 - screenWidth / 15, 0, screenWidth / 7.5f, screenHeight / 10), "Upgrade", style2))
            {
                style2.normal.background = (Texture2D)selectTex;
                style1.normal.background = (Texture2D)defaultTex;
                style3.normal.background = (Texture2D)defaultTex;
                ColSelect = false;
                WheelSelect = false;
                TuningSelect = true;
            }

            if (GUI.Button(new Rect(screenWidth / 2 + screenWidth / 15 + screenWidth / 20, 0, screenWidth / 7.5f, screenHeight / 10), "Wheels", style3))
            {
                style3.normal.background = (Texture2D)selectTex;
                style1.normal.background = (Texture2D)defaultTex;
                style2.normal.background = (Texture2D)defaultTex;
                ColSelect = false;
                WheelSelect = true;
                TuningSelect = false;
            }


            // Swatches are a row of squares a tenth of the height wide, from four tenths left of
            // centre to three right. Red is always applied. The others are applied when owned;
            // otherwise the confirmation opens if money covers the price, or the not-enough dialog
            // if it does not.
            if (ColSelect == qg)
            {
                style1.normal.background = (Texture2D)selectTex;

                if (GUI.Button(new Rect(screenWidth / 2 - 4 * screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", RedSwatchStyle))
                {
                    PaintCar(1);
                }

                // Green stores colour 7. Checks such as money > 999 mean money >= price. The
                // prices are 1000 for green and orange, 1500 for silver, 2500 for blue, white and
                // grey, and 5000 for black, the same figures later passed to Purchase.
                if (GUI.Button(new Rect(screenWidth / 2 - 3 * screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", GreenSwatchStyle))
                {
                    if (greenLock == qg)
                    {
                        PaintCar(7);
                    }
                    else if (money > 999)
                    {
                        sureGreen = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 - screenHeight / 5, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", OrangeSwatchStyle))
                {
                    if (orangeLock == qg)
                    {
                        PaintCar(2);
                    }
                    else if (money > 999)
                    {
                        sureOrange = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 - screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", SilverSwatchStyle))
                {
                    if (silverLock == qg)
                    {
                        PaintCar(3);
                    }
                    else if (money > 1499)
                    {
                        sureSilver = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", BlueSwatchStyle))
                {
                    if (blueLock == qg)
                    {
                        PaintCar(4);
                    }
                    else if (money > 2499)
                    {
                        sureBlue = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 + screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", WhiteSwatchStyle))
                {
                    if (whiteLock == qg)
                    {
                        PaintCar(5);
                    }
                    else if (money > 2499)
                    {
                        sureWhite = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                // The grey swatch stores colour 6 and the black swatch colour 8, which select the
                // Black and DBlack textures in PaintCar.
                if (GUI.Button(new Rect(screenWidth / 2 + screenHeight / 5, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", GreySwatchStyle))
                {
                    if (greyLock == qg)
                    {
                        PaintCar(6);
                    }
                    else if (money > 2499)
                    {
                        sureGrey = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 + 3 * screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", BlackSwatchStyle))
                {
                    if (blackLock == qg)
                    {
                        PaintCar(8);
                    }
                    else if (money > 4999)
                    {
                        sureBlack = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }


                // Lock boxes are drawn after the swatches so they cover each unowned one, with the
                // price label a little lower.
                if (greenLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 - 3 * screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 - 3 * screenHeight / 10, screenHeight / 8, screenHeight / 10, screenHeight / 10), "1000", slotje2);
                }
                if (orangeLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 5, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 5, screenHeight / 8, screenHeight / 10, screenHeight / 10), "1000", slotje2);
                }
                if (silverLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 10, screenHeight / 8, screenHeight / 10, screenHeight / 10), "1500", slotje2);
                }
                if (blueLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2, screenHeight / 8, screenHeight / 10, screenHeight / 10), "2500", slotje2);
                }
                if (whiteLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 10, screenHeight / 8, screenHeight / 10, screenHeight / 10), "2500", slotje2);
                }
                if (greyLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 5, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 5, screenHeight / 8, screenHeight / 10, screenHeight / 10), "2500", slotje2);
                }
                if (blackLock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 + 3 * screenHeight / 10, screenHeight / 10, screenHeight / 10, screenHeight / 10), "", slotje);
                    GUI.Box(new Rect(screenWidth / 2 + 3 * screenHeight / 10, screenHeight / 8, screenHeight / 10, screenHeight / 10), "5000", slotje2);
                }
            }


            // Upgrade tab: three buttons showing the current level, each with its next price
            // underneath.
            if (TuningSelect == qg)
            {
                if (GUI.Button(new Rect(screenWidth / 2 - 3 * screenWidth / 15 - screenWidth / 30, screenHeight / 9.5f, screenWidth / 9, screenWidth / 9), "" + EngineLevel, tune1))
                {
                    // Same test as money >= cost. Engine at level 1 with 5000 ends with money
                    // 3000, stored Engine 1, price 4000 and level 2. Start would compute the same
                    // figures from the stored count.
                    if (money > Tune1Cost - 1)
                    {
                        money -= Tune1Cost;
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Tune1Cost);
                        PlayerPrefs.SetInt("Engine", PlayerPrefs.GetInt("Engine") + 1);
                        Tune1Cost += 2000;
                        EngineLevel++;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 - screenWidth / 15, screenHeight / 9.5f, screenWidth / 9, screenWidth / 9), "" + BrakesLevel, tune2))
                {
                    if (money > Tune2Cost - 1)
                    {
                        money -= Tune2Cost;
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Tune2Cost);
                        PlayerPrefs.SetInt("Brakes", PlayerPrefs.GetInt("Brakes") + 1);
                        Tune2Cost += 2000;
                        BrakesLevel++;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 + screenWidth / 15 + screenWidth / 30, screenHeight / 9.5f, screenWidth / 9, screenWidth / 9), "" + HandlingLevel, tune3))
                {
                    if (money > Tune3Cost - 1)
                    {
                        money -= Tune3Cost;
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Tune3Cost);
                        PlayerPrefs.SetInt("Handling", PlayerPrefs.GetInt("Handling") + 1);
                        Tune3Cost += 2000;
                        HandlingLevel++;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                // Price labels under the three upgrade buttons, updated as soon as a purchase
                // raises the cost.
                GUI.Box(new Rect(screenWidth / 2 - 3 * screenWidth / 15 - screenWidth / 30, screenHeight / 6.5f, screenHeight / 6, screenHeight / 6), "" + Tune1Cost, slotje2);
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 15, screenHeight / 6.5f, screenHeight / 6, screenHeight / 6), "" + Tune2Cost, slotje2);
                GUI.Box(new Rect(screenWidth / 2 + screenWidth / 15 + screenWidth / 30, screenHeight / 6.5f, screenHeight / 6, screenHeight / 6), "" + Tune3Cost, slotje2);
            }


            // Wheel tab: six squares of a 7.5th of the height, from three left of centre to two
            // right.
            if (WheelSelect == qg)
            {
                style3.normal.background = (Texture2D)selectTex;

                // Wheel 1 is free. Wheels 2 to 6 cost 1000 each, and the confirmation opens only
                // when money is at least 1000.
                if (GUI.Button(new Rect(screenWidth / 2 - 3 * screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel1))
                {
                    FitWheels(1);
                }

                if (GUI.Button(new Rect(screenWidth / 2 - 2 * screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel2))
                {
                    if (wheel2Lock == qg)
                    {
                        FitWheels(2);
                    }
                    else if (money > 999)
                    {
                        sureWheel2 = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 - screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel3))
                {
                    if (wheel3Lock == qg)
                    {
                        FitWheels(3);
                    }
                    else if (money > 999)
                    {
                        sureWheel3 = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel4))
                {
                    if (wheel4Lock == qg)
                    {
                        FitWheels(4);
                    }
                    else if (money > 999)
                    {
                        sureWheel4 = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 + screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel5))
                {
                    if (wheel5Lock == qg)
                    {
                        FitWheels(5);
                    }
                    else if (money > 999)
                    {
                        sureWheel5 = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }

                if (GUI.Button(new Rect(screenWidth / 2 + 2 * screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", wheel6))
                {
                    if (wheel6Lock == qg)
                    {
                        FitWheels(6);
                    }
                    else if (money > 999)
                    {
                        sureWheel6 = true;
                    }
                    else
                    {
                        notEnough = true;
                    }
                }


                // Lock boxes with their 1000 price cover each unowned wheel.
                if (wheel2Lock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 - 2 * screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", slotje3);
                    GUI.Box(new Rect(screenWidth / 2 - 2 * screenHeight / 7.5f, screenHeight / 8, screenHeight / 7.5f, screenHeight / 7.5f), "1000", slotje2);
                }
                if (wheel3Lock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", slotje3);
                    GUI.Box(new Rect(screenWidth / 2 - screenHeight / 7.5f, screenHeight / 8, screenHeight / 7.5f, screenHeight / 7.5f), "1000", slotje2);
                }
                if (wheel4Lock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", slotje3);
                    GUI.Box(new Rect(screenWidth / 2, screenHeight / 8, screenHeight / 7.5f, screenHeight / 7.5f), "1000", slotje2);
                }
                if (wheel5Lock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", slotje3);
                    GUI.Box(new Rect(screenWidth / 2 + screenHeight / 7.5f, screenHeight / 8, screenHeight / 7.5f, screenHeight / 7.5f), "1000", slotje2);
                }
                if (wheel6Lock == qn)
                {
                    GUI.Box(new Rect(screenWidth / 2 + 2 * screenHeight / 7.5f, screenHeight / 10, screenHeight / 7.5f, screenHeight / 7.5f), "", slotje3);
                    GUI.Box(new Rect(screenWidth / 2 + 2 * screenHeight / 7.5f, screenHeight / 8, screenHeight / 7.5f, screenHeight / 7.5f), "1000", slotje2);
                }
            }


            // The garage's not-enough dialog, wider than the centred ones, with its Ok moved a
            // fifth of the width to the left.
            if (notEnough == qg)
            {
                GUI.Box(new Rect(screenWidth / x - screenWidth / 1.5f * 0.5f, screenHeight / x - screenHeight / x * 0.5f, screenWidth / 1.5f, screenHeight / x), "Not enough money", styleEnough);
                GUI.Box(new Rect(screenWidth / 2 - screenWidth / 8, screenHeight / 2 - screenWidth / 8, screenWidth / 4, screenWidth / 4), "", styleSad);

                if (GUI.Button(new Rect(screenWidth / x - screenWidth / 7 * 0.5f - screenWidth / 5, screenHeight / x + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Ok", styleEnough2))
                {
                    notEnough = false;
                }
            }


            if (sureCar2 == qg)
            {
                // ConfirmChoice returns 1 for Yes, -1 for No and 0 otherwise. On 0 the flag stays
                // set, so the dialog is drawn again on the next call.
                int choice = ConfirmChoice(screenWidth, screenHeight);
                // Affordability is checked when the Buy button opens the confirmation (money >=
                // price), and again by Purchase on Yes. A true carNLock means the car is owned:
                // Start rebuilds it from the stored "carNlock" key being 1.
                if (choice == 1) { car2Lock = Purchase("car2lock", 10000); sureCar2 = false; }
                if (choice == -1) { sureCar2 = false; }
            }
            if (sureCar3 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                // Car prices here match CarPrice, rising from 25000 for car 3 to 450000 for car 7.
                if (choice == 1) { car3Lock = Purchase("car3lock", 25000); sureCar3 = false; }
                if (choice == -1) { sureCar3 = false; }
            }
            if (sureCar4 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { car4Lock = Purchase("car4lock", 75000); sureCar4 = false; }
                if (choice == -1) { sureCar4 = false; }
            }
            if (sureCar5 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { car5Lock = Purchase("car5lock", 150000); sureCar5 = false; }
                if (choice == -1) { sureCar5 = false; }
            }
            if (sureCar6 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { car6Lock = Purchase("car6lock", 300000); sureCar6 = false; }
                if (choice == -1) { sureCar6 = false; }
            }
            if (sureCar7 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { car7Lock = Purchase("car7lock", 450000); sureCar7 = false; }
                if (choice == -1) { sureCar7 = false; }
            }

            if (sureGreen == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                // Keys and prices match the swatch checks and lock labels; the stored "Green"
                // being 1 is what Start reads back as owned.
                if (choice == 1) { greenLock = Purchase("Green", 1000); sureGreen = false; }
                if (choice == -1) { sureGreen = false; }
            }
            if (sureOrange == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { orangeLock = Purchase("Orange", 1000); sureOrange = false; }
                if (choice == -1) { sureOrange = false; }
            }
            if (sureSilver == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { silverLock = Purchase("Silver", 1500); sureSilver = false; }
                if (choice == -1) { sureSilver = false; }
            }
            if (sureBlue == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { blueLock = Purchase("Blue", 2500); sureBlue = false; }
                if (choice == -1) { sureBlue = false; }
            }
            if (sureWhite == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { whiteLock = Purchase("White", 2500); sureWhite = false; }
                if (choice == -1) { sureWhite = false; }
            }
            if (sureGrey == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { greyLock = Purchase("Grey", 2500); sureGrey = false; }
                if (choice == -1) { sureGrey = false; }
            }
            if (sureBlack == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { blackLock = Purchase("Black", 5000); sureBlack = false; }
                if (choice == -1) { sureBlack = false; }
            }

            if (sureWheel2 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                // These "WheelNlock" keys record ownership only; FitWheels saves the fitted wheel
                // under "WheelN" per car.
                if (choice == 1) { wheel2Lock = Purchase("Wheel2lock", 1000); sureWheel2 = false; }
                if (choice == -1) { sureWheel2 = false; }
            }
            if (sureWheel3 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { wheel3Lock = Purchase("Wheel3lock", 1000); sureWheel3 = false; }
                if (choice == -1) { sureWheel3 = false; }
            }
            if (sureWheel4 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { wheel4Lock = Purchase("Wheel4lock", 1000); sureWheel4 = false; }
                if (choice == -1) { sureWheel4 = false; }
            }
            if (sureWheel5 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { wheel5Lock = Purchase("Wheel5lock", 1000); sureWheel5 = false; }
                if (choice == -1) { sureWheel5 = false; }
            }
            if (sureWheel6 == qg)
            {
                int choice = ConfirmChoice(screenWidth, screenHeight);
                if (choice == 1) { wheel6Lock = Purchase("Wheel6lock", 1000); sureWheel6 = false; }
                if (choice == -1) { sureWheel6 = false; }
            }
        }



        // Free-cash panel over the garage, with one bonus button per service and a close button.
        if (freeCash == qg && play == qg)
        {
            freeText.fontSize = screenWidth / 40;
            freeText2.fontSize = screenWidth / 40;

            GUI.Box(new Rect(screenWidth / 2 - screenWidth / 1.5f * 0.5f, screenHeight / 2 - screenHeight / 2 * 0.5f, screenWidth / 1.5f, screenHeight / 2), "", styleEnough);
            GUI.Box(new Rect(screenWidth / 2 - screenWidth / 1.6f * 0.5f, screenHeight / 2 - screenHeight / 3 * 0.5f, screenWidth / 1.5f, screenHeight / 2), "Like us on Facebook:", freeText);
            GUI.Box(new Rect(screenWidth / 2 - screenWidth / 1.6f * 0.5f, screenHeight / 2, screenWidth / 1.5f, screenHeight / 2), "Log in with Google+", freeText);
            GUI.Box(new Rect(screenWidth / 2 + screenWidth / 4, screenHeight / 2 - screenHeight / 2.9f * 0.5f, screenWidth / 25, screenHeight / 16), "", styleMonah);
            GUI.Box(new Rect(screenWidth / 2 + screenWidth / 4, screenHeight / 2 - screenHeight / 150, screenWidth / 25, screenHeight / 16), "", styleMonah);
            GUI.Box(new Rect(screenWidth / 2 + screenWidth / 7, screenHeight / 2 - screenHeight / 3 * 0.5f, screenWidth / 10, screenHeight / 10), "" + fbText, freeText2);
            GUI.Box(new Rect(screenWidth / 2 + screenWidth / 7, screenHeight / 2, screenWidth / 10, screenHeight / 10), "" + ggText, freeText2);

            // Opens the page and closes the panel. The first time, while the stored "facebook"
            // flag is still 0, it adds 2500 to both the stored and cached money. Setting the flag
            // to 1 stops repeats.
            if (GUI.Button(new Rect(screenWidth / 2.4f, screenHeight / 2 - screenHeight / 5.3f, screenWidth / 7, screenHeight / 10), "", styleFB))
            {
                Application.OpenURL("https://www.facebook.com/pages/Norvatia/100000000000001");
                freeCash = false;

                if (PlayerPrefs.GetInt("facebook") == 0)
                {
                    fbText = "claimed";
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 2500);
                    money += 2500;
                    facebookVink = true;
                    PlayerPrefs.SetInt("facebook", 1);
                }
            }

            if (GUI.Button(new Rect(screenWidth / 1.35f, screenHeight / 2 + screenHeight / 5.5f, screenWidth / 7, screenHeight / 10), "close", freeText))
            {
                freeCash = false;
            }

            // Starts a sign-in and closes the panel. It grants 2500 once under the stored "google"
            // flag, the same way as the bonus above.
            if (GUI.Button(new Rect(screenWidth / 2.4f, screenHeight / 2 - screenHeight / 100, screenWidth / 7, screenHeight / 13), "", styleLogin))
            {
                freeCash = false;
                GPGSUnityPlugin.BeginUserInitiatedSignIn();

                if (PlayerPrefs.GetInt("google") == 0)
                {
                    ggText = "claimed";
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 2500);
                    money += 2500;
                    googleVink = true;
                    PlayerPrefs.SetInt("google", 1);
                }
            }
        }



        // Runs on every call, so lucht is placed by whichever branch matches and moves back as
        // soon as playNew clears.
        if (playNew == qg)
        {





            SetHeight(lucht, -1000);



            // A large centred banner button that opens a store page.
            if (GUI.Button(new Rect(screenWidth / x - screenWidth / 4, screenHeight / x - screenHeight / 3.5f, screenWidth / 2, screenHeight / 2), "", styleRC))
            {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.pridarix.breakfast");
            }

        }

        if (playNew == qn)
        {

            

			
            SetHeight(lucht, 126.1041f);

        }



       



        // Extra-content prompt. Yes opens the store page but leaves the prompt up; only No or
        // Escape closes it.
        if (ShowExtra == qg)
        {
            GUI.Box(new Rect(screenWidth / x - screenWidth / x * 0.5f, screenHeight / x - screenHeight / 4, screenWidth / x, screenHeight / 3), "To be able to play this chapter \n you need to download extra \n content. \n \nDo you want to download it now?", styleNEW);

            if (GUI.Button(new Rect(screenWidth / x - screenWidth / 4.5f, screenHeight / x, screenWidth / 7, screenHeight / 13), "No", styleEnough2))
            {
                ShowExtra = false;
            }


            if (GUI.Button(new Rect(screenWidth / x + screenWidth / 4 * 0.5f - screenWidth / 30, screenHeight / x, screenWidth / 7, screenHeight / 13), "Yes", styleEnough2))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.norvatia.racegame");
            }


        }




        // Full-screen overlays, drawn last so they cover everything else.
        if (loading == qg)
        {
            GUI.Box(new Rect(0, 0, screenWidth, screenHeight), "Loading..", StyleLoading);
        }



        if (quit == qg)
        {
            GUI.Box(new Rect(0, 0, screenWidth, screenHeight), "Closing game..", StyleLoading);
        }


        // Banner shown while openFB is set, for one second after openFacebook.
        if (openFB == qg)
        {
            GUI.Box(new Rect(screenWidth / 2 - screenWidth / 1.5f * 0.5f, screenHeight / x - screenHeight / 10 * 0.5f, screenWidth / 1.5f, screenHeight / 10), "Opening Facebook..", styleEnough);
        }






    }



    /// <summary>
    /// Opens the page through its app URI and shows the banner. It hides the banner one second
    /// later through dontShowFBload, which Invoke calls by name.
    /// </summary>
    public void openFacebook()
    {
        openFB = true;
        Application.OpenURL("fb://profile/100000000000001");
        Invoke("dontShowFBload",1);

    }

    /// <summary>
    /// Target of the Invoke in openFacebook; its name must match that string.
    /// </summary>
    public void dontShowFBload()
    {
        openFB = false;

    }


    /// <summary>
    /// Changes only the y coordinate of the world position. Vector3 is a struct, so the changed
    /// copy must be written back to position for the move to take effect.
    /// </summary>
    private void SetHeight(Transform target, float height)
    {
        Vector3 position = target.transform.position;
        position.y = height;
        target.transform.position = position;
    }

    /// <summary>
    /// Draws the centred "Are you sure?" dialog and reports the answer: 1 for Yes, -1 for No, 0
    /// when neither was pressed on this call. Both buttons are created before either is checked, so
    /// every call issues the same controls. At 1280x720 Yes sits at x 361.7 and No at x 736, both
    /// at y 480.
    /// </summary>
    private int ConfirmChoice(int screenWidth, int screenHeight)
    {
        GUI.Box(new Rect(screenWidth / 2 - screenWidth / 2 * 0.5f, screenHeight / 2 - screenHeight / 2 * 0.5f, screenWidth / 2, screenHeight / 2), "Are you sure?", styleEnough);

        bool yes = GUI.Button(new Rect(screenWidth / 2 - screenWidth / 4.6f, screenHeight / 2 + screenHeight / 6, screenWidth / 7, screenHeight / 13), "Yes", styleEnough2);
        bool no = GUI.Button(new Rect(screenWidth / 2 + screenWidth / 4 * 0.5f - screenWidth / 20, screenHeight / 2 + screenHeight / 6, screenWidth / 7, screenHeight / 13), "No", styleEnough2);

        if (yes)
        {
            return 1;
        }
        if (no)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// This sets the unlock key to 1, which Start reads back as owned, then deducts cost from both
    /// the stored "Money" and the cached money field. Each is decremented from its own value, so
    /// they stay equal only if they were equal before. For example, 12000 stored and cost 10000
    /// leaves 2000 in both. The balance may have dropped since the confirmation opened, so with
    /// less than cost it buys nothing, shows notEnough and returns false.
    /// </summary>
    private bool Purchase(string unlockKey, int cost)
    {
        if (money < cost)
        {
            notEnough = true;
            return false;
        }
        PlayerPrefs.SetInt(unlockKey, 1);
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - cost);
        money -= cost;
        return true;
    }

    /// <summary>
    /// Car 1 is always owned and cars 2 to 7 read their flags. Any other index counts as not owned,
    /// which hides the Start button.
    /// </summary>
    private bool IsCarUnlocked(int index)
    {
        switch (index)
        {
            case 1: return true;
            case 2: return car2Lock;
            case 3: return car3Lock;
            case 4: return car4Lock;
            case 5: return car5Lock;
            case 6: return car6Lock;
            case 7: return car7Lock;
            default: return false;
        }
    }

    /// <summary>
    /// Prices for cars 2 to 7. Other indexes give 0, but the garage only asks for a price when car
    /// is between 2 and 7.
    /// </summary>
    private int CarPrice(int index)
    {
        switch (index)
        {
            case 2: return 10000;
            case 3: return 25000;
            case 4: return 75000;
            case 5: return 150000;
            case 6: return 300000;
            case 7: return 450000;
            default: return 0;
        }
    }

    /// <summary>
    /// Maps a car number to its pending-confirmation flag; car 1 and out-of-range numbers change
    /// nothing.
    /// </summary>
    private void SetCarConfirm(int index, bool value)
    {
        switch (index)
        {
            case 2: sureCar2 = value; break;
            case 3: sureCar3 = value; break;
            case 4: sureCar4 = value; break;
            case 5: sureCar5 = value; break;
            case 6: sureCar6 = value; break;
            case 7: sureCar7 = value; break;
        }
    }

    /// <summary>
    /// Puts colour colorIndex on the selected car and saves it under "Color" plus the car number.
    /// textures lists each car's eight textures in the numbering Start uses. On car 3, colorIndex 4
    /// gives Car3Blue and stores Color3 = 4, which Start restores. colorIndex must be 1 to 8 or the
    /// array index throws; for a car outside 1..7 the method returns with nothing changed.
    /// </summary>
    private void PaintCar(int colorIndex)
    {
        Transform body = null;
        Texture[] textures = null;

        if (car == 1) { body = Car1c; textures = new Texture[] { Car1Red, Car1Orange, Car1Silver, Car1Blue, Car1White, Car1Black, Car1Green, Car1DBlack }; }
        if (car == 2) { body = Car2c; textures = new Texture[] { Car2Red, Car2Orange, Car2Silver, Car2Blue, Car2White, Car2Black, Car2Green, Car2DBlack }; }
        if (car == 3) { body = Car3c; textures = new Texture[] { Car3Red, Car3Orange, Car3Silver, Car3Blue, Car3White, Car3Black, Car3Green, Car3DBlack }; }
        if (car == 4) { body = Car4c; textures = new Texture[] { Car4Red, Car4Orange, Car4Silver, Car4Blue, Car4White, Car4Black, Car4Green, Car4DBlack }; }
        if (car == 5) { body = Car5c; textures = new Texture[] { Car5Red, Car5Orange, Car5Silver, Car5Blue, Car5White, Car5Black, Car5Green, Car5DBlack }; }
        if (car == 6) { body = Car6c; textures = new Texture[] { Car6Red, Car6Orange, Car6Silver, Car6Blue, Car6White, Car6Black, Car6Green, Car6DBlack }; }
        if (car == 7) { body = Car7c; textures = new Texture[] { Car7Red, Car7Orange, Car7Silver, Car7Blue, Car7White, Car7Black, Car7Green, Car7DBlack }; }

        if (textures == null)
        {
            return;
        }

        body.renderer.material.mainTexture = textures[colorIndex - 1];
        PlayerPrefs.SetInt("Color" + car, colorIndex);
    }

    /// <summary>
    /// Puts WheelnTex on all four wheels of the selected car and stores n under "Wheel" plus the
    /// car number; car 2 with wheel 5 stores Wheel2 = 5. wheelIndex must be 1 to 6, and a car
    /// outside 1..7 changes nothing.
    /// </summary>
    private void FitWheels(int wheelIndex)
    {
        Texture[] wheelTextures = { Wheel1Tex, Wheel2Tex, Wheel3Tex, Wheel4Tex, Wheel5Tex, Wheel6Tex };
        Transform[] wheels = null;

        if (car == 1) { wheels = new Transform[] { wiel1LV, wiel1LA, wiel1RA, wiel1RV }; }
        if (car == 2) { wheels = new Transform[] { wiel2LV, wiel2LA, wiel2RA, wiel2RV }; }
        if (car == 3) { wheels = new Transform[] { wiel3LV, wiel3LA, wiel3RA, wiel3RV }; }
        if (car == 4) { wheels = new Transform[] { wiel4LV, wiel4LA, wiel4RA, wiel4RV }; }
        if (car == 5) { wheels = new Transform[] { wiel5LV, wiel5LA, wiel5RA, wiel5RV }; }
        if (car == 6) { wheels = new Transform[] { wiel6LV, wiel6LA, wiel6RA, wiel6RV }; }
        if (car == 7) { wheels = new Transform[] { wiel7LV, wiel7LA, wiel7RA, wiel7RV }; }

        if (wheels == null)
        {
            return;
        }

        foreach (Transform wheel in wheels)
        {
            wheel.renderer.material.mainTexture = wheelTextures[wheelIndex - 1];
        }
        PlayerPrefs.SetInt("Wheel" + car, wheelIndex);
    }

}
