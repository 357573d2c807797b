using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunPaysTheStartingGrantOnce()
    {
        Scene s = new Scene().Load("menu", "wait 0.1");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(5000, s.Menu.money);
        s.Run("restart", "wait 0.1");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
    }
}
