/*
 * Exercises the level chooser: swipes move the slider between pages 1 and 5, and buttons turn to
 * page two or load a level. Once settled, the page position follows x = (counter − 1) × 100, so
 * page 2 sits at 100 and page 5 at 400.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelsTests
{
    /// <summary>
    /// Reads the screen point the harness prints as "name at X Y" for a button. It returns "X Y"
    /// from the first match, or an empty string if that button was never printed.
    /// </summary>
    static string Point(Scene s, string button)
    {
        return Regex.Match(s.Printed, button + " at (\\d+ \\d+)").Groups[1].Value;
    }

    [Fact]
    public void SwipesTurnThePagesWithinOneToFive()
    {
        Scene s = new Scene().Load("levels", "wait 0.5");
        slider pages = GameObject.loaded[1].GetComponent<slider>();
        s.Run("touch began 800 400", "touch ended 700 400", "wait 2");
        Assert.Equal(2, pages.counter);
        Assert.Equal(100f, pages.transform.position.x, 0);
        // A 200 pixel drag held for half a second still turns the page, while a 50 pixel one does
        // not. A quick 100 pixel drag to the right goes back a page.
        s.Run("touch began 800 400", "wait 0.5", "touch ended 600 400");
        Assert.Equal(3, pages.counter);
        s.Run("touch began 800 400", "wait 0.5", "touch ended 750 400");
        Assert.Equal(3, pages.counter);
        s.Run("touch began 600 400", "touch ended 700 400");
        Assert.Equal(2, pages.counter);
        s.Run("touch began 600 400", "touch ended 700 400", "touch began 600 400", "touch ended 700 400");
        Assert.Equal(1, pages.counter);
        // Five swipes from page 1 push past page 5, but the counter stops there.
        for (int i = 0; i < 5; i++)
        {
            s.Run("touch began 800 400", "touch ended 700 400");
        }
        Assert.Equal(5, pages.counter);

        s.Run("wait 3");
        float x = pages.transform.position.x;
        Assert.Equal(400f, x, 0);
        // While a finger is down the pages follow the drag, here by 5 for a 50 pixel move. They
        // hold that spot without settling back.
        s.Run("touch began 800 400", "touch moved 750 400");
        Assert.Equal(x + 5, pages.transform.position.x, 2);
        s.Run("wait 1");
        Assert.Equal(x + 5, pages.transform.position.x, 2);
    }

    [Fact]
    public void ButtonsTurnToPageTwoOrLoadTheirLevel()
    {
        Scene s = new Scene().Load("levels", "wait 0.1");
        slider pages = GameObject.loaded[1].GetComponent<slider>();
        // Taps in the corners hit no button, so nothing loads and the page stays 1.
        s.Run("click 10 10", "click 1270 700");
        Assert.DoesNotContain("LoadLevel", s.Printed);
        Assert.Equal(1, pages.counter);
        s.Run("click " + Point(s, "PlayButton"));
        Assert.Equal(2, pages.counter);
        s.Run("click " + Point(s, "Level23"), "click " + Point(s, "Bonus4"));
        Assert.Contains("LoadLevel Level23\nLoadLevel Bonus4", s.Printed.Replace("\r", ""));
    }
}
