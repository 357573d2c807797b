/*
 * Drives the garage screen through the Scene harness by clicking labelled buttons. Each purchase
 * is then checked twice: in the stored PlayerPrefs keys and in the live fields on s.Menu. Every
 * test starts from a fresh Scene with 5000 money, and the prices can be read off the drops in the
 * balance: a wheel or a colour costs 1000, the lava level and the second car 10000 each, and the
 * first engine upgrade 2000. Setting Money and calling Garage() again reopens the garage so that
 * the next click sees the new balance.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
    [Fact]
    public void WheelsTabFitsOwnedWheelsAndSellsLockedOnes()
    {
        Scene s = new Scene().Garage().Click("Wheels");
        Assert.True(s.Shows("wheel6"));
        // Wheel 1 is owned from the start, so clicking it fits it at once with no dialog. The
        // Wheel1 key stores which wheel car one wears, and the texture changes to match.
        s.Click("wheel1");
        Assert.Equal(1, PlayerPrefs.GetInt("Wheel1"));
        Assert.Equal("Wheel1Tex", s.Menu.wiel1LV.renderer.material.mainTexture.name);

        // A locked wheel asks before buying. After Yes it charges 1000 (5000 to 4000) and sets the
        // lock key, but the fitted wheel stays 1 until the bought wheel is clicked again.
        s.Click("wheel3").Click("Yes");
        Assert.Equal(1, PlayerPrefs.GetInt("Wheel3lock"));
        Assert.Equal(4000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(4000, s.Menu.money);
        Assert.Equal(1, PlayerPrefs.GetInt("Wheel1"));
        s.Click("wheel3");
        Assert.Equal(3, PlayerPrefs.GetInt("Wheel1"));
        Assert.Equal("Wheel3Tex", s.Menu.wiel1RA.renderer.material.mainTexture.name);
    }

    [Fact]
    public void LavaLevelWantsCashThenSellsThenOffersExtraContent()
    {
        // The starting 5000 cannot pay the lava level's 10000, so only the cash notice appears and
        // no confirmation is asked.
        Scene s = new Scene().Garage().Click("Start").Click("styleLava");
        Assert.True(s.Shows("Not enough cash"));
        Assert.False(s.Shows("Are you sure?"));

        PlayerPrefs.SetInt("Money", 12000);
        s.Garage().Click("Start").Click("styleLava").Click("Yes");
        Assert.Equal(1, PlayerPrefs.GetInt("levelLava"));
        Assert.Equal(2000, PlayerPrefs.GetInt("Money"));
        Assert.False(s.Shows("lavaLock"));

        // Once the level is owned, clicking it offers extra content instead. No loads the menu
        // level, while Escape only closes that offer and leaves the level chooser open.
        s.Click("styleLava").Click("No");
        Assert.False(s.Shows("No"));
        Assert.Equal("menu", Application.loadedLevelName);
        s.Click("styleLava").Run("key Escape");
        Assert.False(s.Shows("No"));
        Assert.True(s.Shows("Choose your level"));
    }

    [Fact]
    public void ArrowsChangeTheCarShownAndStored()
    {
        Scene s = new Scene().Garage();
        // Car one is first in the list, so its left arrow is hidden.
        Assert.False(s.Shows("styleArrow1"));
        s.Click("styleArrow2");
        Assert.Equal(2, s.Menu.car);
        Assert.Equal(2, PlayerPrefs.GetInt("carN"));
        // The car now shown is raised to its display height, and the previous one is parked out of
        // view at y = -200.
        Assert.Equal(2.087424f, s.Menu.car2.position.y);
        Assert.Equal(-200f, s.Menu.car1.position.y);
        s.Click("styleArrow2");
        Assert.Equal(3, PlayerPrefs.GetInt("carN"));
        Assert.Equal(2.082897f, s.Menu.car3.position.y);
        Assert.Equal(-200f, s.Menu.car2.position.y);
        // Four more clicks from car 3 reach car 7, the last. There the right arrow disappears and
        // its price 450000 shows. Six left clicks then bring it back to car 1.
        s.Click("styleArrow2").Click("styleArrow2").Click("styleArrow2").Click("styleArrow2");
        Assert.Equal(7, PlayerPrefs.GetInt("carN"));
        Assert.Equal(2.082897f, s.Menu.car7.position.y);
        Assert.Equal(-200f, s.Menu.car6.position.y);
        Assert.True(s.Shows("450000"));
        Assert.False(s.Shows("styleArrow2"));
        for (int i = 0; i < 6; i++) s.Click("styleArrow1");
        Assert.Equal(1, PlayerPrefs.GetInt("carN"));
        Assert.Equal(2.082897f, s.Menu.car1.position.y);
        Assert.Equal(-200f, s.Menu.car3.position.y);
    }

    [Fact]
    public void BuyingACarChargesOnYesOnly()
    {
        Scene s = new Scene().Garage().Click("styleArrow2").Click("Buy");
        // Car two costs 10000, more than the starting 5000, so Buy shows only the money notice.
        Assert.True(s.Shows("Not enough money"));
        Assert.False(s.Shows("Are you sure?"));

        PlayerPrefs.SetInt("Money", 25000);
        s.Garage().Click("Buy");
        Assert.Equal(2, s.Menu.car);
        // No leaves the car unowned with Buy still offered. Only Yes sets car2lock and takes 10000
        // (25000 to 15000), after which Start replaces the locked state.
        s.Click("No");
        Assert.False(s.Menu.car2Lock);
        Assert.True(s.Shows("Buy"));
        s.Click("Buy").Click("Yes");
        Assert.True(s.Menu.car2Lock);
        Assert.Equal(1, PlayerPrefs.GetInt("car2lock"));
        Assert.Equal(15000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(15000, s.Menu.money);
        Assert.True(s.Shows("Start"));
        Assert.False(s.Shows("LOCKED"));
    }

    [Fact]
    public void PaintingUsesOwnedColoursAndSellsLockedOnes()
    {
        // Red is owned from the start, so it paints car one at once and Color1 holds 1.
        Scene s = new Scene().Garage().Click("Paint").Click("RedSwatchStyle");
        Assert.Equal("Car1Red", s.Menu.Car1c.renderer.material.mainTexture.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Color1"));

        // Buying green costs 1000 but does not apply it. The second click paints it and sets
        // Color1 to 7.
        s.Click("GreenSwatchStyle").Click("Yes");
        Assert.Equal(1, PlayerPrefs.GetInt("Green"));
        Assert.Equal(4000, PlayerPrefs.GetInt("Money"));
        Assert.Equal("Car1Red", s.Menu.Car1c.renderer.material.mainTexture.name);
        s.Click("GreenSwatchStyle");
        Assert.Equal("Car1Green", s.Menu.Car1c.renderer.material.mainTexture.name);
        Assert.Equal(7, PlayerPrefs.GetInt("Color1"));

        // With 4000 left, black's price is out of reach, so its key stays 0.
        s.Click("BlackSwatchStyle");
        Assert.True(s.Shows("Not enough money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Black"));
    }

    [Fact]
    public void UpgradesChargeAndRaiseTheNextCost()
    {
        // The first engine upgrade is charged straight away, with no Yes step. The display then
        // shows a next cost of 4000 and level 2, which 3000 cannot pay, so the second click
        // changes nothing.
        Scene s = new Scene().Garage().Click("Upgrade").Click("tune1");
        Assert.Equal(1, PlayerPrefs.GetInt("Engine"));
        Assert.Equal(3000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3000, s.Menu.money);
        Assert.True(s.Shows("4000") && s.Shows("2"));
        s.Click("tune1");
        Assert.True(s.Shows("Not enough money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Engine"));
        Assert.Equal(3000, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void FreeCashPaysEachBonusOnceAndClosesAPressAtATime()
    {
        // The Facebook bonus opens the page, pays 2500 (5000 to 7500) and closes the panel. A
        // second press opens the page again but pays nothing.
        Scene s = new Scene().Garage().Click("Free cash!").Click("styleFB");
        Assert.Contains("OpenURL https://www.facebook.com/pages/Norvatia/100000000000001", s.Printed);
        Assert.Equal(7500, PlayerPrefs.GetInt("Money"));
        Assert.False(s.Shows("Like us on Facebook:"));
        s.Click("Free cash!").Click("styleFB");
        Assert.Equal(7500, PlayerPrefs.GetInt("Money"));

        // The first login press only signs in. The 2500 login bonus is paid on the next press,
        // bringing money to 10000.
        s.Click("Free cash!").Click("styleLogin");
        Assert.True(GPGSUnityPlugin.IsSignedIn());
        s.Click("Free cash!").Click("styleLogin");
        Assert.Equal(10000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(10000, s.Menu.money);

        s.Click("Free cash!").Click("close");
        Assert.False(s.Shows("Like us on Facebook:"));
        // Escape closes the free cash panel by itself and leaves the garage showing. The short
        // wait lets the frame that handles the key run.
        s.Click("Free cash!").Run("key Escape", "wait 0.02");
        Assert.False(s.Shows("Like us on Facebook:"));
        Assert.True(s.Shows("Start"));
    }

    [Fact]
    public void LevelChooserLoadsWaterAndEscapeClosesOnlyIt()
    {
        Scene s = new Scene().Garage().Click("Start");
        Assert.True(s.Shows("Choose your level"));
        // Escape here closes only the level chooser and keeps the garage rather than going back to
        // the main menu.
        s.Run("key Escape", "wait 0.02");
        Assert.False(s.Shows("Choose your level"));
        Assert.True(s.Shows("Start"));
        // The water level shows a loading notice and requests the scene water1.
        s.Click("Start").Click("styleWater");
        Assert.True(s.Shows("Loading.."));
        Assert.Contains("LoadLevel water1", s.Printed);
    }
}
