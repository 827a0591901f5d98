/*
 * Drives the game through Play's helpers: Play.Reset clears the engine, the prefs file and
 * SaveLoad's and Msg's static fields, and Play.Run feeds text commands such as look, click, press,
 * enter, key and wait to the host and returns what it printed. Most tests start with Play.Game,
 * which adds a SaveLoad object and loads GameMain, then go on with Play.More on the objects
 * already there, so each command depends on the ones before it. Checks read the last command's
 * printout (Play.Last), SaveLoad's static fields and which named objects still exist. All tests
 * share that static state and one prefs file, which is why every test begins with a reset and the
 * assembly turns off parallel runs.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test for each job of the design's list, through the host's scenes.</summary>
public class JobTests
{
    /// <summary>The title scene's one frame, with a click: its menu acts, and the site check still loads the error screen.</summary>
    private static string TitleFrame(float x, float y)
    {
        // Runs a single engine frame by hand rather than through Host, so the click at (x, y)
        // reaches the title's menu in that same frame; the text returned joins what the engine
        // told with each control left on screen.
        Play.Reset();
        Scenes.Build("MenuTitle");
        Engine.Frame(new Vector2(x, y), null, null);
        return string.Join("\n", Engine.Told.Concat(Engine.Screen.Select(c => c.ToString())));
    }

    [Fact]
    public void StartEndsOnTheErrorScreenAndReplayGoesRoundByTheTitle()
    {
        Play.Reset();
        // Starts in MenuTitle and presses Replay once; the text before the first "> " is what the
        // start printed, so the site check's move to NewScene shows there before any command runs.
        string output = Play.Run("MenuTitle", "press Replay");
        string last = Play.Last(output);
        Assert.Contains("scene NewScene", output.Substring(0, output.IndexOf("> ")));
        // After Replay the title loads again, plays its sound and is sent on to NewScene once
        // more, which is why GameMain never appears in the whole output.
        Assert.Contains("scene MenuTitle\n  sound title2\n  scene NewScene", last);
        Assert.Contains("Button (530, 420, 100, 50) \"Replay\"", last);
        Assert.Contains("text TxtError \"\" RGBA(1.000, 0.000, 0.000, 1.000)", last);
        Assert.DoesNotContain("GameMain", output);
    }

    /// <summary>
    /// Each row clicks one point of the title menu and names a line that frame must print: a PLAY
    /// button, a load that logs its failure with no save present, a quit, a request to open an
    /// address, and a volume slider at 0.5.
    /// </summary>
    [Theory]
    [InlineData(590, 265, "Button (530, 420, 100, 50) \"PLAY\"")]
    [InlineData(590, 315, "log ERROR: LOAD FAILED.")]
    [InlineData(590, 365, "quit")]
    [InlineData(35, 460, "open URL ")]
    [InlineData(120, 470, "HorizontalSlider (70, 460, 100, 30) value 0.5")]
    public void TitleMenuActsWhileTheSiteCheckStillRefuses(float x, float y, string shown)
    {
        string frame = TitleFrame(x, y);
        Assert.Contains(shown, frame);
        // Whatever the click did, the last thing told is still the site check's move to NewScene.
        Assert.EndsWith("scene NewScene", Engine.Told.Last());
    }

    [Fact]
    public void OpeningShowsItsTextAndPlayLoadsTheGame()
    {
        Play.Reset();
        // The title camera is built by hand with the two scripts the title holds, so no scene
        // needs to be loaded first.
        GameObject camera = new GameObject("CameraTitle");
        camera.transform.position = new Vector3(10000, 0, 0);
        camera.AddComponent<SaveLoad>();
        camera.AddComponent<Opening>();
        GameObject text = new GameObject("TextOpening");
        // The click at (580, 445) falls on the opening screen's Play control; the same frame sets
        // the opening text, shows Loading. and asks for GameMain, which loads at the end of the
        // frame.
        Engine.Frame(new Vector2(580, 445), null, null);
        Assert.Equal(SaveLoad.OPENING_TEXT, ((TextMesh)text.GetComponent(typeof(TextMesh))).text);
        Assert.Equal(Color.blue.ToString(), text.renderer.material.color.ToString());
        Assert.Contains(Engine.Screen, c => c.text == "Loading.");
        Assert.Equal("scene GameMain", Engine.Told.Last());
        // Finding the player object shows that GameMain was built within the one frame, not only
        // asked for.
        Assert.NotNull(Find("First Person Controller"));
    }

    [Fact]
    public void NewGameDrawsFreshPasswordsItemImagesAndEnglishTexts()
    {
        Play.Game();
        // The passwords are drawn at random for each new game, so only their form is checked: four
        // lowercase letters for pass1, four digits for pass2.
        Assert.Matches("^[a-z]{4}$", SaveLoad.pass1);
        Assert.Matches("^[0-9]{4}$", SaveLoad.pass2);
        // pass3 is one of these four orders of 1 to 4, each with its own memo image; the memo
        // drawn must be the one for the order drawn.
        Dictionary<string, string> memo = new Dictionary<string, string>
        {
            ["2143"] = "item/memoDirectionSign1", ["3214"] = "item/memoDirectionSign2", ["4321"] = "item/memoDirectionSign3", ["1432"] = "item/memoDirectionSign4"
        };
        Assert.Equal(memo[SaveLoad.pass3], SaveLoad.ITEM_IMG9.name);
        Assert.Equal("item/bar", SaveLoad.ITEM_IMG1.name);
        Assert.Equal("A bar", SaveLoad.ITEM_NAME1);
        // The in-scene clues show the drawn values, so what the player reads matches the passwords
        // to type.
        Assert.Equal(SaveLoad.pass2_100, Play.Script<TextMesh>("House2Pass100").text);
        Assert.Equal(SaveLoad.pass1, Play.Script<TextMesh>("TextBoxPasss").text);
    }

    [Fact]
    public void LoadedGameRebuildsTheSceneAsSaved()
    {
        Play.Game();
        // As the other tests show, 1000 marks an item as held and 9999 as used up; loading such
        // values removes the things already dealt with and shows their after-state, such as the
        // second house door.
        PlayerPrefs.SetString("sydatro_escapeFromIsland_str", "A bar,abcd,a,b,c,d,1234,1,2,3,4,2143,2,1,4,3,item/memoDirectionSign1");
        PlayerPrefs.SetString("sydatro_escapeFromIsland_int", "9999,9999,0,0,0,0,0,0,0,0,0,9999,0,item14,item15,item16,item17,item18,item19,item20,0.5,0,0,0,0,0,0,1000,0,0,0,0,0,0,0,0,1000");
        PlayerPrefs.SetString("sydatro_escapeFromIsland_bln", "False,True,True,False,False,False");
        // loadData only asks for the scene; Play.More with no commands runs the host so that
        // GameMain is actually rebuilt from the loaded fields.
        SaveLoad.loadData();
        Play.More();
        Assert.Null(Find("ItemBar"));
        Assert.Null(Find("ObjHouse1Door1"));
        Assert.True(Find("ObjHouse1Door2").renderer.enabled);
        Assert.True(Find("ObjAirShip").renderer.enabled && Find("ObjAirShip").collider.enabled);
        Assert.Null(Find("ObjKusaTop"));
        Assert.Null(Find("ObjHouse2Door1"));
        Assert.True(Find("ObjHouseObjHouse2Door2").renderer.enabled);
        Assert.Null(Find("ObjBoxWood"));
        Assert.True(Find("ObjBoxWo7").renderer.enabled);
        Assert.Null(Find("ItemCoin1"));
        Assert.NotNull(Find("ItemCoin2"));
        Assert.Null(Find("ItemCoin10"));
        Assert.Equal("1", Play.Script<TextMesh>("House2Pass1000").text);
        Assert.Equal("abcd", Play.Script<TextMesh>("TextBoxPasss").text);
    }

    [Fact]
    public void PickupWithinReachTakesTheItemOnce()
    {
        // The second click at the same spot finds the bar gone, so the pickup sound sounds once,
        // while the message from the first pickup stays on screen.
        string output = Play.Game("look ItemBar", "click", "click");
        Assert.Equal(1000, SaveLoad.item1);
        Assert.Null(Find("ItemBar"));
        Assert.Contains("sound getItem", output);
        Assert.DoesNotContain("sound getItem", Play.Last(output));
        Assert.Contains(Play.Message("The bar was acquired."), Play.Last(output));
    }

    [Fact]
    public void ItemsWorkOnTheirThings()
    {
        // The five pickups all run in one game before the uses, so every later use can rely on
        // items gained by the earlier ones.
        List<string> commands = new List<string>();
        foreach (string item in new[] { "ItemBar", "ItemNet", "ItemMemoDrum", "ItemSickle", "ItemBinoculars" }) commands.AddRange(new[] { "look " + item, "click" });
        commands.AddRange(Play.Select("item/bar").Concat(new[] { "look ObjHouse4", "click" }));
        commands.AddRange(Play.Select("item/net").Concat(new[] { "look ZZZWater Ike Nighttime Simple Water", "click" }));
        // No command here picks up the screwdriver, so it has to come out of an earlier step of
        // this chain; reordering the lists can break the uses after it.
        commands.AddRange(Play.Select("item/screwdriver").Concat(new[] { "look GORadio", "click" }));
        commands.AddRange(new[] { "look ObjDrumBlack", "click", "look ItemKey", "click" });
        commands.AddRange(Play.Select("item/key").Concat(new[] { "look ObjCaveD6_MATERIAL6", "click", "enter SpotStairUp" }));
        commands.AddRange(Play.Select("item/binoclars").Concat(new[] { "look LightStairUp 20", "click" }));
        // stair keeps the screen left by using the binoculars at the stairs light, which offers a
        // Return button; the sickle part then goes on from there with Play.More.
        string stair = Play.Last(Play.Game(commands.ToArray()));
        string output = Play.More(new[] { "press Return" }.Concat(Play.Select("item/sickle")).Concat(new[] { "look ObjKusa", "click" }).ToArray());
        Assert.True(Find("ObjHouse1Door2").renderer.enabled);
        Assert.Equal(9999, SaveLoad.item10);
        Assert.Equal(31.49847f, Find("ObjHouse1Parts").transform.position.y);
        Assert.Equal(9999, SaveLoad.item11);
        Assert.True(SaveLoad.DRUM_BLACK);
        Assert.Null(Find("ObjCaveDoor"));
        Assert.Contains("Button (0, 450, 640, 30) \"Return\"", stair);
        Assert.Null(Find("GOStairUp"));
        Assert.Null(Find("ObjKusaTop"));
        Assert.Equal(9999, SaveLoad.item12);
        Assert.Contains(Play.Message("!!!"), Play.Last(output));
    }

    [Fact]
    public void InventoryPutsTheDryCellInTheFlashlight()
    {
        // The first two presses on flashlight1 come with no wait between them, so they count as a
        // double click on it; after picking the dry cell, a press on the flashlight puts the cell
        // in and the lit flashlight2 image takes its place.
        string output = Play.Game("look ObjBagTop", "click", "look ItemFlashlight1", "click", "key i",
            "press item/flashlight1", "press item/flashlight1", "press item/dryCell", "press item/flashlight1", "click 525 435", "press Return");
        Assert.Equal(9999, SaveLoad.item5);
        Assert.Equal(SaveLoad.ITEM_NAME6, SaveLoad.SELECTED_ITEM);
        // The inventory click at (525, 435) sets the listener's volume from its start of 1 to 0.5;
        // the decimal-comma test's click at x = 550 gives 0.75.
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Contains("Button (590, 430, 50, 50) image item/flashlight2", Play.Last(output));
    }

    [Fact]
    public void RightPasswordOpensTheHouseDoor()
    {
        Play.Game("look ObjHouseObjHouse2Door1", "click");
        // Clicking (250, 170) puts the focus on the password field before the digits are typed.
        string output = Play.More("click 250 170", "type " + SaveLoad.pass2, "press OK");
        Assert.True(SaveLoad.openPass2);
        Assert.Null(Find("ObjHouse2Door1"));
        Assert.True(Find("ObjHouse2ObjHouse2Door2").renderer.enabled);
        // Unity names an instantiated copy with "(Clone)", so finding none shows that the password
        // panel was destroyed once the door opened.
        Assert.Null(Find("PrefabPassword2(Clone)"));
        Assert.Contains(Play.Message("扉が　開きました！"), Play.Last(output));
    }

    [Fact]
    public void TriggerSpotsShowTheirThingsWhileThePlayerIsIn()
    {
        // All four spots are entered in a row, so their lights, text and message must all show at
        // once.
        string inside = Play.Last(Play.Game("enter SpotBar", "enter SpotC4", "enter SpotHouse2Pass100", "enter SpotDirectionSign"));
        Assert.Contains("light LightBar", inside);
        Assert.Contains("light LightC4", inside);
        Assert.Contains("text House2Pass100 \"" + SaveLoad.pass2_100 + "\"", inside);
        Assert.Contains(Play.Message("Direction sign"), inside);
        // SpotDirectionSign is not left, so only the three spots that are left are checked for
        // their things being hidden.
        string outside = Play.Last(Play.More("leave SpotBar", "leave SpotC4", "leave SpotHouse2Pass100"));
        Assert.DoesNotContain("light LightBar", outside);
        Assert.DoesNotContain("light LightC4", outside);
        Assert.DoesNotContain("text House2Pass100", outside);
    }

    [Fact]
    public void MessageHidesAfterFifteenSecondsAndTheCrosshairFollowsTheMainCamera()
    {
        // The pickup message is meant to show for 15 seconds, so after 14.9 it must still be
        // there.
        string shown = Play.Last(Play.Game("look ItemBar", "click", "wait 14.9"));
        Assert.Contains(Play.Message("The bar was acquired."), shown);
        // The 32-pixel crosshair is centred on a 640 by 480 screen: (640 - 32) / 2 = 304 and (480
        // - 32) / 2 = 224.
        Assert.Contains("DrawTexture (304, 224, 32, 32) image crosshair", shown);
        // Another 0.2 seconds brings the total to 15.1, past the 15-second limit, so the message
        // box at (0, 420) is gone.
        string hidden = Play.Last(Play.More("wait 0.2"));
        Assert.DoesNotContain("TextArea (0, 420", hidden);
        // The click at (615, 455) opens the inventory, which takes the view off the main camera,
        // so the crosshair is no longer drawn.
        Assert.DoesNotContain("crosshair", Play.Last(Play.More("click 615 455")));
    }

    [Fact]
    public void BoardingTheAirshipEndsWithPerfectEndAndTheCoinCount()
    {
        Play.Game();
        // Setting the fields skips the pickups: the treasure (item13) and two coins count as held.
        SaveLoad.item13 = 1000;
        SaveLoad.hasCoin2 = 1000;
        SaveLoad.hasCoin7 = 1000;
        Play.Board();
        // Three seconds after boarding, the airship's animation is running and its own camera has
        // taken over.
        string flight = Play.Last(Play.More("wait 3"));
        Assert.Contains("animation ObjAirShip AnimationAirShip", flight);
        Assert.True(Find("CameraAirShip").camera.enabled);
        // Twelve seconds more, 15 in all, bring the ending: the treasure gives Perfect End, and
        // the count of 2 comes from hasCoin2 and hasCoin7.
        string end = Play.Last(Play.More("wait 12"));
        Assert.Contains("text TxtEnding \"Perfect End\"", end);
        Assert.Contains("text TxtCoin \"Coin: 2\" RGBA(1.000, 0.000, 0.000, 1.000)", end);
        Assert.Contains("sound ZZZending", end);
        Assert.Contains("scene MenuTitle", Play.Last(Play.More("press Replay")));
    }

    [Fact]
    public void SaveKeepsTheSelectedItemUnderItsEnglishNameAndLoadRestoresIt()
    {
        // The bar is picked up, selected in the inventory and saved, so the text save begins with
        // the selected item's English name, then pass1.
        Play.Game("look ItemBar", "click", "click 615 455", "press item/bar", "press Save");
        string pass1 = SaveLoad.pass1;
        Assert.StartsWith("A bar," + pass1 + ",", PlayerPrefs.GetString("sydatro_escapeFromIsland_str"));
        // Play.Game(true) resets everything but the save, so only loadData can bring back the
        // selection, pass1 and the bar.
        Play.Game(true);
        SaveLoad.loadData();
        // loadData only asks for GameMain; the empty Play.More lets the host load it.
        Assert.Contains("scene GameMain", Play.More());
        Assert.Equal("A bar", SaveLoad.SELECTED_ITEM);
        Assert.Equal(pass1, SaveLoad.pass1);
        Assert.Equal(1000, SaveLoad.item1);
    }

    [Fact]
    public void SaveOnAMachineThatWritesDecimalCommasLoadsTheVolumeAndCoins()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German formatting writes 0.75 as "0,75", while the save separates its fields with
        // commas; the volume and the coin must still come back under that culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // The coin is picked up and the inventory slider is clicked at x = 550 for a volume of
            // 0.75 before saving.
            Play.Game("look ItemCoin3", "click", "click 615 455", "click 550 430", "press Save");
            Play.Game(true);
            SaveLoad.loadData();
            Assert.Equal(0.75f, SaveLoad.VOLUME);
            Assert.Equal(1000, SaveLoad.hasCoin3);
        }
        finally
        {
            // The culture is put back even when an assertion fails, so the tests that follow do
            // not run under German formatting.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void MojiCodeTurnsTextIntoByteNumbersAndBack()
    {
        MojiCode moji = new GameObject("moji").AddComponent<MojiCode>();
        // Each character turns into its number followed by '=': A gives 65, B gives 66.
        Assert.Equal("65=66=", moji.mojiToByteMoji("AB"));
        // The kanji checks that a character outside ASCII survives the round trip along with plain
        // letters.
        Assert.Equal("鍵AB", moji.byteMojiToMoji(moji.mojiToByteMoji("鍵AB")));
    }
}
