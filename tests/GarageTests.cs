using UnityEngine;
using Xunit;

public class GarageTests
{
    [Fact]
    public void WheelsTabFitsOwnedWheelsAndSellsLockedOnes()
    {
        Scene s = new Scene().Garage().Click("Wheels");
        Assert.True(s.Shows("wheel6"));
        s.Click("wheel1");
        Assert.Equal(1, PlayerPrefs.GetInt("Wheel1"));
        Assert.Equal("Wheel1Tex", s.Menu.wiel1LV.renderer.material.mainTexture.name);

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
        Scene s = new Scene().Garage().Click("Start").Click("styleLava");
        Assert.True(s.Shows("Not enough cash"));
        Assert.False(s.Shows("Are you sure?"));

        PlayerPrefs.SetInt("Money", 12000);
        s.Garage().Click("Start").Click("styleLava").Click("Yes");
        Assert.Equal(1, PlayerPrefs.GetInt("levelLava"));
        Assert.Equal(2000, PlayerPrefs.GetInt("Money"));
        Assert.False(s.Shows("lavaLock"));

        s.Click("styleLava").Click("No");
        Assert.False(s.Shows("No"));
        Assert.Equal("menu", Application.loadedLevelName);
        s.Click("styleLava").Run("key Escape");
        Assert.False(s.Shows("No"));
        Assert.True(s.Shows("Choose your level"));
    }
}
