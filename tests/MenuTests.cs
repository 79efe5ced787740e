// J1 to J6: the menu scene "index", played with touches.
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void J1_LevelMap()
    {
        Reset();
        // A save for level 1 marks it passed and opens level 2 (its colour becomes WorldColor),
        // while level 3 stays closed.
        PlayerPrefs.SetInt("Level1Save", 30);
        Load("index");
        Assert.Equal("level-passed", Get<SpriteRenderer>("level1").sprite.name);
        Assert.Equal(Get<levelBtnScript>("level2").WorldColor, Get<SpriteRenderer>("level2").color);
        Assert.True(Get<levelBtnScript>("level2").Checked);
        Assert.False(Get<levelBtnScript>("level3").Checked);

        float start = At("totalMapa").x;
        Play("swipe 600 300 300 300 20");
        Assert.True(At("totalMapa").x < start - 2);
        // Three long left swipes run the map to its end and four right swipes bring it back to
        // start; the final wait lets it settle.
        Play("swipe 700 300 100 300 30", "swipe 700 300 100 300 30", "swipe 700 300 100 300 30", "wait 1");
        // Worked bound: 800 * 5 = 4000 and 4000 / 480f is about 8.333, so x must lie between about
        // -21.967 and -21.667.
        Assert.InRange(At("totalMapa").x, -(30 - 800 * 5 / 480f) - 0.3f, -(30 - 800 * 5 / 480f));
        Play("swipe 100 300 700 300 30", "swipe 100 300 700 300 30", "swipe 100 300 700 300 30", "swipe 100 300 700 300 30", "wait 1");
        Assert.Equal(start, At("totalMapa").x, 2);

        // A short tap on level 1 centres it at x 0 without opening the level window.
        Play("tap 93 48", "wait 30");
        Assert.Equal(0, At("level1").x, 1);
        Assert.False(total.LevelwindowOpen);

        PlayerPrefs.SetInt("lastPassLevel", 2);
        Load("index");
        Assert.Equal(0, At("level2").x, 2);
    }

    [Fact]
    public void J2_LevelWindow()
    {
        Reset();
        PlayerPrefs.SetInt("Level1Save", 10);
        PlayerPrefs.SetInt("Level2Save", 42);
        Load("index");
        // A 40-frame hold opens level 2's window, showing its save of 42 as 00:42; the tap at 544
        // 336 closes it.
        Play("hold 384 240 40");
        Assert.Equal("2", Get<TextMesh>("LevelNum").text);
        Assert.Equal("BEST TIME: 00:42", Get<TextMesh>("LevelTime").text);
        Play("tap 544 336");
        Assert.Null(Find("LevelBox(Clone)"));

        // Level 3 has no save, so its time text is empty, and PLAY shows loading... before Level3
        // loads.
        Play("hold 624 240 40");
        Assert.Equal("3", Get<TextMesh>("LevelNum").text);
        Assert.Equal("", Get<TextMesh>("LevelTime").text);
        TextMesh play = Get<TextMesh>("LevelPlayBtn");
        Play("tap 400 192");
        Assert.Equal("loading...", play.text);
        Assert.Equal("Level3", Application.loadedLevelName);
    }

    [Fact]
    public void J3_MenuButtons()
    {
        Start("index");
        Assert.Null(Find("continue"));
        Assert.Null(Find("newGame"));
        Play("tap 246 48");
        Assert.Equal("tutorial", Application.loadedLevelName);

        Load("index");
        Play("tap 707 48");
        Assert.True(Said("application quit"));
    }

    [Fact]
    public void J4_NewGame()
    {
        Reset();
        PlayerPrefs.SetInt("Level1Save", 5);
        PlayerPrefs.SetInt("Level3Save", 7);
        Load("index");
        Play("tap 400 48");
        // NO leaves every save in place and clears GuiScreen.
        TapGui("NO");
        Assert.Equal("", total.GuiScreen);
        Assert.Equal(7, PlayerPrefs.GetInt("Level3Save"));

        Play("tap 400 48");
        TapGui("YES");
        Assert.Equal(0, PlayerPrefs.GetInt("Level1Save"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level3Save"));
        // Splitting on the marker gives one more piece than there are matches, so two index loads
        // must have been logged.
        Assert.Equal(2, Output.ToString().Split("scene loaded: index").Length - 1);
    }

    [Fact]
    public void J5_MenuOptions()
    {
        Start("index");
        Play("tap 554 48");
        Assert.NotNull(Find("fullBlack"));
        // Options 1, 2 and 3 store 1, 2 and 0.
        TapGui("nBtnCoption1");
        Assert.Equal(1, PlayerPrefs.GetInt("ControllsOptions"));
        TapGui("nBtnCoption2");
        Assert.Equal(2, PlayerPrefs.GetInt("ControllsOptions"));
        TapGui("nBtnCoption3");
        Assert.Equal(0, PlayerPrefs.GetInt("ControllsOptions"));

        // SOUNDS stores soundonoff 1 and silences effects, so the jump sound is no longer logged
        // after Output is cleared.
        TapGui("SOUNDS:");
        Assert.Equal(1, PlayerPrefs.GetInt("soundonoff"));
        Output.GetStringBuilder().Clear();
        sound.PlaySound("jump");
        Assert.False(Said("sound: jump"));

        TapGui("MUSIC:");
        Assert.Equal(1, PlayerPrefs.GetInt("musiconoff"));
        Assert.True(Get<AudioSource>("slowMusic").mute && Get<AudioSource>("fastMusic").mute && Get<AudioSource>("endMusic").mute);

        TapGui("closeBtn");
        Assert.Null(Find("fullBlack"));
    }

    [Fact]
    public void J6_SmallScreenNotice()
    {
        // At 480 by 320 the index scene shows the notice; OK stores smallDeviceInfo 1 so the next
        // load skips it.
        Reset(480, 320);
        Load("index");
        Assert.True(Shows("SCREEN DIMENCIONS"));
        Assert.NotNull(Find("fullBlack"));
        TapGui("OK");
        Assert.Equal(1, PlayerPrefs.GetInt("smallDeviceInfo"));
        Load("index");
        Assert.False(Shows("SCREEN DIMENCIONS"));
        Assert.Null(Find("fullBlack"));
    }
}
