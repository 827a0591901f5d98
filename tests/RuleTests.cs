/*
 * Checks the game's rules one branch at a time: the hints shown when a thing is used without its
 * item, the reach for pickups, the order of steps at the radio, spots that act only before a flag
 * is set, the passwords, the double click, a broken save and the Japanese texts. Each test starts
 * from Play.Game's clean run and goes on with Play.More, often setting SaveLoad's item fields
 * directly, with 1000 for held and 9999 for used, to skip earlier steps. Text lets a test row name
 * the hint it expects as a string.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    private static string Text(string name)
    {
        // A misspelt name makes GetField return null, and the call then throws a
        // NullReferenceException instead of returning a hint.
        return (string)typeof(SaveLoad).GetField(name).GetValue(null);
    }

    /// <summary>
    /// before is a list of commands split on '|' that runs first; only the first row picks up the
    /// bar, so the house is tried with the bar held but not selected, and the other things with
    /// nothing held at all.
    /// </summary>
    [Theory]
    [InlineData("look ItemBar|click", "ObjHouse4", "DOOR_BROKEN")]
    [InlineData("", "GORadio", "BREAK_RADIO_TELEPHON")]
    [InlineData("", "ObjCaveD6_MATERIAL6", "KEY_NECESSARY")]
    [InlineData("", "ZZZWater Ike Nighttime Simple Water", "THERE_SOMETHING")]
    [InlineData("", "ObjBoxWood", "PASS_NOT_KNOWN")]
    public void UseWithoutItsItemHeldAndSelectedShowsTheHint(string before, string thing, string hint)
    {
        // RemoveEmptyEntries turns an empty before into no commands rather than one empty command.
        string[] commands = before.Split('|', StringSplitOptions.RemoveEmptyEntries).Concat(new[] { "look " + thing, "click" }).ToArray();
        Assert.Contains(Play.Message(Text(hint)), Play.Last(Play.Game(commands)));
    }

    [Fact]
    public void PickupOneUnitAwayOrMoreDoesNothing()
    {
        // The number after the name sets the view 1.5 away, out of a pickup's reach, so the coin
        // stays and no pickup sound plays.
        string output = Play.Game("look ItemCoin1 1.5", "click");
        Assert.Equal(0, SaveLoad.hasCoin1);
        Assert.NotNull(Find("ItemCoin1"));
        Assert.DoesNotContain("sound getItem", output);
    }

    [Fact]
    public void RadioTakesTheScrewdriverBeforeTheBattery()
    {
        Play.Game();
        // Both items are held from the start, so only the order of use decides what the radio
        // does.
        SaveLoad.item2 = 1000;
        SaveLoad.item11 = 1000;
        // The battery used first only gives the broken-radio hint; the radio has to be mended with
        // the screwdriver before it will take the battery.
        string early = Play.Last(Play.More(Play.Select("item/battery").Concat(new[] { "look GORadio", "click" }).ToArray()));
        Assert.Contains(Play.Message(SaveLoad.BREAK_RADIO_TELEPHON), early);
        // Once mended, the radio asks for the battery, and the airship stays hidden until it is
        // given.
        string fixedRadio = Play.Last(Play.More(Play.Select("item/screwdriver").Concat(new[] { "look GORadio", "click" }).ToArray()));
        Assert.Contains(Play.Message(SaveLoad.BATTERY_NECESSARY), fixedRadio);
        Assert.False(Find("ObjAirShip").renderer.enabled);
        // The second battery use calls the airship: the alert plays, and the ship is shown and can
        // now be clicked.
        string output = Play.Last(Play.More(Play.Select("item/battery").Concat(new[] { "look GORadio", "click" }).ToArray()));
        Assert.Contains("sound alert2", output);
        Assert.Contains(Play.Message(SaveLoad.GO_RESCUE), output);
        Assert.True(Find("ObjAirShip").renderer.enabled && Find("ObjAirShip").collider.enabled);
    }

    [Fact]
    public void TreasureShowsOnlyAfterThePalmCube()
    {
        // Clicking the palm before SpotPalmCube has been entered leaves the treasure hidden.
        Play.Game("look ObjPalmTree", "click");
        Assert.False(Find("ItemTreasure").renderer.enabled);
        Play.More("enter SpotPalmCube", "look ObjPalmTree", "click");
        Assert.True(Find("ItemTreasure").renderer.enabled);
        Assert.Equal(0, SaveLoad.item13);
        // With the view still on the treasure, a bare click takes it, moving item13 from 0 to
        // 1000.
        Play.More("click");
        Assert.Equal(1000, SaveLoad.item13);
    }

    [Fact]
    public void StairAndDeadEndSpotsActOnlyBeforeTheStairsAreSeen()
    {
        // Before the stairs are seen, SpotKusa shows the dead-end hint and SpotStairUp shows
        // TOO_FAR and lights the stairs.
        Assert.Contains(Play.Message(SaveLoad.IKIDOMARI), Play.Last(Play.Game("enter SpotKusa")));
        Assert.Contains(Play.Message(SaveLoad.TOO_FAR), Play.Last(Play.More("enter SpotStairUp")));
        Assert.True(Find("LightStairUp").light.enabled && Find("LightStairUp").collider.enabled);
        // Leaving the spot turns the stairs' collider off again, so they can be clicked only from
        // inside it.
        Play.More("leave SpotStairUp");
        Assert.False(Find("LightStairUp").collider.enabled);
        // With item3 marked as used, both spots stop acting: the light stays off, and the message
        // box keeps the earlier TOO_FAR because SpotKusa no longer replaces it.
        SaveLoad.item3 = 9999;
        string after = Play.Last(Play.More("enter SpotStairUp", "enter SpotKusa"));
        Assert.False(Find("LightStairUp").light.enabled);
        Assert.Contains(Play.Message(SaveLoad.TOO_FAR), after);
    }

    [Fact]
    public void CaveLetsThePlayerInOnlyWithTheLitFlashlight()
    {
        // Without the lit flashlight the cave shows NOTHING_SEEN, the player stands at x = 1372
        // afterwards and the cave light stays off.
        string output = Play.Last(Play.Game("enter SpotGOCaveLightOff"));
        Assert.Contains(Play.Message(SaveLoad.NOTHING_SEEN), output);
        Assert.Equal(1372f, Find("First Person Controller").transform.position.x);
        Assert.False(Find("ZZZPoint light").light.enabled);
        // With item5 marked as used, which the inventory test shows comes from putting the dry
        // cell in, the cave spots switch between the cave's own light and the flashlight's.
        SaveLoad.item5 = 9999;
        Play.More("enter SpotGOCaveLightOff");
        Assert.True(Find("ZZZPoint light").light.enabled && !Find("flashlight").light.enabled);
        Play.More("enter SpotGOCaveLightOn");
        Assert.True(!Find("ZZZPoint light").light.enabled && Find("flashlight").light.enabled);
    }

    [Fact]
    public void GameOverSpotEndsTheGameAndReplayGoesToTheTitle()
    {
        // The game-over spot loads the GameOver scene, whose text is empty and red.
        string over = Play.Last(Play.Game("enter SpotGOGameOverCollider"));
        Assert.Contains("scene GameOver", over);
        Assert.Contains("text TxtGameOver \"\" RGBA(1.000, 0.000, 0.000, 1.000)", over);
        // Replay goes to the title, and the site check sends that on to NewScene as usual.
        string replay = Play.Last(Play.More("press Replay"));
        Assert.Contains("scene MenuTitle", replay);
        Assert.Contains("scene NewScene", replay);
    }

    [Fact]
    public void WrongPasswordIsRefusedAndReturnClearsTheText()
    {
        // An x typed before the right digits makes the password wrong, so the label shows
        // WRONG_PASS and the door stays shut.
        string wrong = Play.Last(Play.Game("look ObjHouseObjHouse2Door1", "click", "click 250 170", "type x" + SaveLoad.pass2, "press OK"));
        Assert.Contains("Label (100, 200, 300, 40) \"" + SaveLoad.WRONG_PASS + "\"", wrong);
        Assert.False(SaveLoad.openPass2);
        // Return gives the view back to the main camera.
        Play.More("press Return");
        Assert.True(CameraChanger.getCameraEnabled());
        // Opening the door again shows an empty field, so text typed before is not kept.
        Assert.Contains("TextField (100, 150, 300, 40) \"\"", Play.Last(Play.More("look ObjHouseObjHouse2Door1", "click")));
    }

    [Fact]
    public void BoxOpensPasswordOneOnlyAfterItsTextWasSeenAndGivesTheMemo()
    {
        Play.Game();
        // With the box held but SpotBoxPasss not yet entered, the presses on the box give only the
        // PASS_NOT_KNOWN hint.
        SaveLoad.item4 = 1000;
        string hint = Play.Last(Play.More("click 615 455", "press item/box", "press item/box", "press item/box"));
        Assert.Contains("TextArea (10, 260, 200, 100) \"" + SaveLoad.PASS_NOT_KNOWN + "\"", hint);
        // After the spot has been entered, the box takes pass1; it is then used up (9999), and the
        // memo it gives is held and selected.
        Play.More("press Return", "enter SpotBoxPasss", "click 615 455", "press item/box", "click 250 170", "type " + SaveLoad.pass1);
        string memo = Play.Last(Play.More("press OK"));
        Assert.Equal(9999, SaveLoad.item4);
        Assert.Equal(1000, SaveLoad.item9);
        Assert.Equal(SaveLoad.ITEM_NAME9, SaveLoad.SELECTED_ITEM);
        Assert.Contains("Button (385, 105, 50, 50) image " + SaveLoad.ITEM_IMG9.name, memo);
    }

    [Fact]
    public void PasswordThreeOpensTheBoxAndFreesTheBattery()
    {
        Play.Game();
        // The memo is set as held so that the wooden box accepts pass3.
        SaveLoad.item9 = 1000;
        // The battery inside can be taken only once the box is gone, so the order of these
        // commands matters.
        Play.More("look ObjBoxWood", "click", "click 250 170", "type " + SaveLoad.pass3, "press OK", "look ItemBattery", "click");
        Assert.True(SaveLoad.openPass3);
        Assert.Null(Find("ObjBoxWood"));
        Assert.True(Find("ItemBatt3").renderer.enabled);
        Assert.Equal(1000, SaveLoad.item2);
    }

    [Fact]
    public void DoubleClickCountsOnlyWithinAShortTimeOnTheSameItem()
    {
        // The bar presses are 0.3 seconds apart and the last two presses are on different items,
        // so none of them counts as a double click and the large button still shows item/no.
        string output = Play.Game("look ItemBar", "click", "look ItemNet", "click", "key i",
            "press item/bar", "wait 0.3", "press item/bar", "press item/net", "press item/bar");
        Assert.Contains("Button (10, 50, 200, 200) image item/no", Play.Last(output));
    }

    [Fact]
    public void LoadOfABadSaveClearsThePrefsAndGoesBackToTheTitle()
    {
        Play.Game();
        PlayerPrefs.SetString("sydatro_escapeFromIsland_str", "A bar,abcd,a,b,c,d,1234,1,2,3,4,2143,2,1,4,3,item/memoDirectionSign1");
        // A word where a number should be makes parseInt throw, and the load fails.
        PlayerPrefs.SetString("sydatro_escapeFromIsland_int", "bad");
        // loadData's failure logs LOAD FAILED, goes to the title and clears the prefs, so the text
        // save reads back empty.
        SaveLoad.loadData();
        string output = Play.More();
        Assert.Contains("log ERROR: LOAD FAILED.\n  scene MenuTitle", output);
        Assert.Equal(string.Empty, PlayerPrefs.GetString("sydatro_escapeFromIsland_str"));
    }

    [Fact]
    public void JapaneseMachineGetsJapaneseTextsAndSavesTheEnglishName()
    {
        string language = Environment.GetEnvironmentVariable("LANG");
        // A LANG starting with "ja" makes systemLanguage read Japanese, so the texts are Japanese
        // from the start of the run.
        Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        try
        {
            string output = Play.Game("look ItemBar", "click", "click 615 455", "press item/bar", "press Save");
            Assert.Contains("バールを取得。", output);
            Assert.StartsWith("A bar,", PlayerPrefs.GetString("sydatro_escapeFromIsland_str"));
            // The reset puts back the static texts, so the Japanese opening text must come from
            // the new run under the Japanese LANG.
            Play.Game(true);
            Assert.Equal("船に乗り遅れてしまいました。\nこの島から脱出してください。\n\nまず、道を歩いてみよう。\n", SaveLoad.OPENING_TEXT);
            // The save keeps the English name, and loading maps it back to the Japanese one.
            SaveLoad.loadData();
            Assert.Equal("バール", SaveLoad.SELECTED_ITEM);
        }
        finally
        {
            // LANG is put back even when an assertion fails, so later tests keep the machine's
            // language.
            Environment.SetEnvironmentVariable("LANG", language);
        }
    }

    [Fact]
    public void EndingWithoutTheTreasureIsNoPerfectEndAndKeepsTheInventoryShut()
    {
        Play.Game();
        // Boarding with neither the treasure nor any coin held.
        Play.Board();
        // No output names kachi after pressing i, which shows the inventory stays shut during the
        // flight.
        Assert.DoesNotContain("kachi", Play.More("key i"));
        // Fifteen seconds bring the ending: with no treasure its text is empty, and with no coins
        // the count is 0.
        string end = Play.Last(Play.More("wait 15"));
        Assert.Contains("text TxtEnding \"\"", end);
        Assert.Contains("text TxtCoin \"Coin: 0\"", end);
    }
}
