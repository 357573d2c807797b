/*
 * Covers the main menu scene: first-run defaults, saved looks and unlocks restored at start, the
 * quit dialog with its delayed exit, the About and Settings panels, the sign-in prompt and the
 * service buttons. PlayerPrefs persists across the harness's restart, which is how the tests tell
 * one-time seeding apart from per-launch behaviour. Platform and ad calls are checked in
 * s.Printed, often only the part after a saved length, so output from earlier steps cannot match.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunGrantsAndSeedsOnceAndShowsAds()
    {
        Scene s = new Scene().Load("menu", "wait 0.1");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(5000, s.Menu.money);
        Assert.Equal(1, PlayerPrefs.GetInt("carN"));
        Assert.Equal(5, PlayerPrefs.GetInt("Volume"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("Gyro"));
        // On first run the ad service is initialised, caches an interstitial and shows it, in that
        // order.
        Assert.Contains("Chartboost init\nChartboost cacheInterstitial\nChartboost showInterstitial", s.Printed.Replace("\r", ""));

        // A restart keeps the 5000 and the changed volume, so the defaults are written only when
        // missing. The volume slider then reads the stored 3.
        PlayerPrefs.SetInt("Volume", 3);
        s.Run("restart", "wait 0.1");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("Volume"));
        Assert.Equal(3f, s.Menu.hSliderValue);
    }

    [Fact]
    public void StartRestoresSavedLooksUnlocksAndUpgrades()
    {
        Scene s = new Scene();
        PlayerPrefs.SetInt("Color3", 4);
        PlayerPrefs.SetInt("Wheel3", 5);
        PlayerPrefs.SetInt("car2lock", 1);
        PlayerPrefs.SetInt("Green", 1);
        PlayerPrefs.SetInt("Wheel4lock", 1);
        PlayerPrefs.SetInt("levelLava", 1);
        PlayerPrefs.SetInt("Engine", 2);
        // Loading after the keys are set lets startup read them. Color3 = 4 paints car three blue,
        // and Wheel3 = 5 fits wheel 5 on both sides. Car one has no saved colour, so it has no
        // texture.
        s.Load("menu", "wait 0.1");
        GUIscript m = s.Menu;
        Assert.Equal("Car3Blue", m.Car3c.renderer.material.mainTexture.name);
        Assert.Equal("Wheel5Tex", m.wiel3LV.renderer.material.mainTexture.name);
        Assert.Equal("Wheel5Tex", m.wiel3RA.renderer.material.mainTexture.name);
        Assert.Null(m.Car1c.renderer.material.mainTexture);
        Assert.True(m.car2Lock && m.greenLock && m.wheel4Lock && m.LavaLevelLock);
        Assert.False(m.car3Lock || m.orangeLock || m.wheel2Lock);
        // A saved Engine of 2 gives EngineLevel 3 and a next cost of 6000. This fits a cost of
        // 2000 × (Engine + 1), as in the garage's 2000 then 4000.
        Assert.Equal(6000, m.Tune1Cost);
        Assert.Equal(3, m.EngineLevel);
    }

    [Fact]
    public void QuitAsksThenClosesAndQuitsLater()
    {
        Scene s = new Scene().Load("menu", "wait 0.5", "key Escape", "wait 0.02");
        Assert.True(s.Shows("Are you sure you want to quit?"));
        Assert.False(s.Shows("Play"));
        s.Click("No");
        Assert.False(s.Shows("Are you sure you want to quit?"));
        Assert.True(s.Shows("Play"));

        int before = s.Printed.Length;
        // Yes shows a closing notice and an interstitial. Quit comes later: it has not been
        // printed 2.5 seconds after Yes, but has by 3.
        s.Run("key Escape", "wait 0.02").Click("Yes");
        Assert.True(s.Shows("Closing game.."));
        Assert.False(s.Shows("Remove ads"));
        Assert.Contains("Chartboost showInterstitial", s.Printed.Substring(before));
        s.Run("wait 2.5");
        Assert.DoesNotContain("Quit", s.Printed.Substring(before));
        s.Run("wait 0.5");
        Assert.Contains("Quit", s.Printed.Substring(before));

        // With noAds at 5, the same quit skips the interstitial but still quits within 3 seconds.
        PlayerPrefs.SetInt("noAds", 5);
        s.Run("restart", "wait 0.5", "key Escape", "wait 0.02");
        before = s.Printed.Length;
        s.Click("Yes").Run("wait 3");
        Assert.DoesNotContain("showInterstitial", s.Printed.Substring(before));
        Assert.Contains("Quit", s.Printed.Substring(before));
    }

    [Fact]
    public void AboutOpensItsLinksAndCloses()
    {
        Scene s = new Scene().Load("menu", "wait 0.5").Click("About");
        // Each About link opens its address. Cancel and Escape both close the panel, and Escape
        // here does not open the quit dialog.
        s.Click("• norvatia.example").Click("• Facebook page").Click("• E-mail");
        Assert.Contains("OpenURL http://norvatia.example/", s.Printed);
        Assert.Contains("OpenURL https://www.facebook.com/pages/Norvatia/100000000000001", s.Printed);
        Assert.Contains("OpenURL mailto:contact@norvatia.example", s.Printed);
        s.Click("Cancel");
        Assert.False(s.Shows("Developed by Norvatia"));
        s.Click("About").Run("key Escape", "wait 0.02");
        Assert.False(s.Shows("Developed by Norvatia"));
        Assert.False(s.Shows("Are you sure you want to quit?"));
    }

    [Fact]
    public void SettingsStoreOnlyOnOkAndOfferSignOutWhenSignedIn()
    {
        Scene s = new Scene().Load("menu", "wait 0.5").Click("Settings");
        Assert.False(s.Shows("Sign out"));
        // The clicks land on the volume and gyro sliders. The listener volume changes at once, but
        // the keys are written only on Ok.
        s.Run("click 320 130", "click 192 216", "wait 0.02");
        Assert.Equal(0.75f, AudioListener.volume, 3);
        s.Click("Ok");
        Assert.Equal(7, PlayerPrefs.GetInt("Volume"));
        Assert.Equal(2.5f, PlayerPrefs.GetFloat("Gyro"), 3);

        // Escape leaves the stored Volume at 7, yet the listener keeps the 0 it was set to while
        // dragging.
        s.Click("Settings").Run("click 128 130", "key Escape", "wait 0.02");
        Assert.False(s.Shows("Main Volume"));
        Assert.False(s.Shows("Are you sure you want to quit?"));
        Assert.Equal(7, PlayerPrefs.GetInt("Volume"));
        Assert.Equal(0f, AudioListener.volume);

        // Sign out is offered only once signed in, and pressing it signs out through the game
        // services plugin.
        s.Run("restart", "wait 0.5").Click("styleLogin").Click("Settings").Click("Sign out");
        Assert.Contains("GPGS SignOut", s.Printed);
        Assert.False(GPGSUnityPlugin.IsSignedIn());
    }

    [Fact]
    public void SignInPromptAndServiceButtons()
    {
        Scene s = new Scene().Load("menu", "wait 0.5");
        string prompt = "Please sign in with your Google+ account to enable \nleaderboards and achievements";
        Assert.True(s.Shows(prompt));
        // Declining the prompt leaves the player signed out, so the leaderboard button shows a
        // sign-in notice instead of opening anything.
        s.Click("not now");
        Assert.False(s.Shows(prompt));
        s.Click("styleLeader");
        Assert.True(s.Shows("Please sign in with\nGoogle+ to enable this\nfeature"));
        s.Click("Ok");
        Assert.False(s.Shows("Please sign in with\nGoogle+ to enable this\nfeature"));
        Assert.DoesNotContain("ShowLeaderboards", s.Printed);

        s.Run("restart", "wait 0.1");
        Assert.True(s.Shows(prompt));
        // The prompt returns after a restart. Clicking its sign-in spot signs in, and after that
        // the leaderboard and achievement buttons open directly.
        s.Run("click 906 396", "wait 0.02");
        Assert.True(GPGSUnityPlugin.IsSignedIn());
        Assert.False(s.Shows(prompt));
        s.Click("styleLeader").Click("styleAchy");
        Assert.Contains("GPGS ShowLeaderboards", s.Printed);
        Assert.Contains("GPGS ShowAchievements", s.Printed);
        Assert.False(s.Shows("Please sign in with\nGoogle+ to enable this\nfeature"));
    }

    [Fact]
    public void NewGameScreenHidesTheSkyAndEscapeReturns()
    {
        // The new-game screen moves lucht down to -1000. Escape puts it back at 126.1041 and
        // returns to the main menu without the quit dialog.
        Scene s = new Scene().Load("menu", "wait 0.5", "set GUIscript.playNew true");
        Assert.Equal(-1000f, s.Menu.lucht.position.y);
        s.Click("styleRC");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.pridarix.breakfast", s.Printed);
        s.Run("key Escape", "wait 0.02");
        Assert.Equal(126.1041f, s.Menu.lucht.position.y);
        Assert.False(s.Shows("styleRC"));
        Assert.True(s.Shows("Play"));
        Assert.False(s.Shows("Are you sure you want to quit?"));
    }

    [Fact]
    public void OpenFacebookShowsItsNoticeForASecond()
    {
        // The notice stays for about a second: it is still up 0.9 seconds after the call and gone
        // by 1.1.
        Scene s = new Scene().Load("menu", "wait 0.1", "call GUIscript.openFacebook");
        Assert.True(s.Shows("Opening Facebook.."));
        Assert.Contains("OpenURL fb://profile/100000000000001", s.Printed);
        s.Run("wait 0.9");
        Assert.True(s.Shows("Opening Facebook.."));
        s.Run("wait 0.2");
        Assert.False(s.Shows("Opening Facebook.."));
    }
}
