/*
 * Checks the hand-over between the main menu and the garage. Entering the garage moves the camera
 * to y = 3.2 and hides menu-only buttons such as Remove ads, and Escape brings both back. Ad
 * removal is kept only when the store answers paid.
 */
using UnityEngine;
using Xunit;

public class HandOnTests
{
    [Fact]
    public void PlayHandsTheGarageOnAndEscapeComesBack()
    {
        Scene s = new Scene().Load("menu", "wait 0.5");
        Transform camera = s.Menu.camera2;
        s.Click("Play").Run("wait 0.1");
        Assert.True(s.Shows("Start") && s.Shows("Paint") && s.Shows("Upgrade") && s.Shows("Free cash!") && s.Shows("5000"));
        Assert.False(s.Shows("Remove ads"));
        Assert.Equal(3.2f, camera.position.y);
        s.Run("key Escape");
        Assert.True(s.Shows("Play") && s.Shows("Remove ads"));
        Assert.False(s.Shows("Are you sure you want to quit?"));
        Assert.Equal(19.0141f, camera.position.y);
        Assert.Equal(340.4809f, camera.eulerAngles.y);
    }

    [Fact]
    public void BackFromARaceOpensTheGarageAtOnce()
    {
        // Setting TunecarDing.play before the menu loads acts as a return from a race, so the
        // garage opens directly without the main menu.
        Scene s = new Scene().Load("menu", "set TunecarDing.play true", "wait 0.02");
        Assert.True(s.Shows("Start"));
        Assert.False(s.Shows("Remove ads") || s.Shows("Play"));
        Assert.Equal(3.2f, s.Menu.camera2.position.y);
    }

    [Fact]
    public void RemoveAdsKeepsOnlyAPaidAnswer()
    {
        Scene s = new Scene().Load("menu", "wait 0.1").Click("Remove ads");
        Assert.Contains("AppStore noads: unpaid", s.Printed);
        Assert.Equal(0, PlayerPrefs.GetInt("noAds"));
        Assert.True(s.Shows("Remove ads"));

        // After a paid answer noAds holds 5, and from then on a restart shows no interstitial.
        AppStore.answerPaid = true;
        s.Click("Remove ads").Run("wait 0.1");
        Assert.Equal(5, PlayerPrefs.GetInt("noAds"));
        Assert.False(s.Shows("Remove ads"));
        int before = s.Printed.Length;
        s.Run("restart", "wait 0.1");
        Assert.DoesNotContain("showInterstitial", s.Printed.Substring(before));
        Assert.False(s.Shows("Remove ads"));
    }
}
