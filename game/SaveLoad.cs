/*
 * Keeps the game's shared state in static fields and saves it to PlayerPrefs or loads it back. The
 * state covers item and coin counters, three generated passwords, progress flags, item textures
 * and the on-screen text in English or Japanese. Awake resets this state, loads the textures and
 * fills the item-name key table before it may swap the names to Japanese, and then rolls new
 * passwords. saveData joins the fields into three comma-separated strings under fixed keys, and
 * loadData splits them and reads each value from a fixed position. A successful load switches to
 * "GameMain" and any exception sends the game to "MenuTitle". Awake has to run before saveData or
 * loadData, because saveItemNameArray is created there.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// One component whose fields are nearly all static, so every scene and script reads and writes the
/// same values through the class name.
/// </summary>
[Serializable]
public class SaveLoad : MonoBehaviour
{
	/// <summary>
	/// Holds the display name of the selected item, or the "NO_SELECTED_ITEM" sentinel.
	/// getSaveItemName matches it by exact string equality against the ITEM_NAME fields.
	/// </summary>
	[NonSerialized]
	public static string SELECTED_ITEM = string.Empty;

	/// <summary>
	/// Saved as field 20 of the numeric line in invariant-culture text and read back with
	/// parseFloat.
	/// </summary>
	[NonSerialized]
	public static float VOLUME = 0.3f;

	/// <summary>
	/// Fills the instance character pools that Awake draws from when it builds random passwords;
	/// Awake reads passMoji and passSuuji, which is why they must be ready before Awake runs.
	/// </summary>
	public SaveLoad()
	{
		passSuuji = new string[10]
		{
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9"
		};
		passMoji = new string[26]
		{
			"a",
			"b",
			"c",
			"d",
			"e",
			"f",
			"g",
			"h",
			"i",
			"j",
			"k",
			"l",
			"m",
			"n",
			"o",
			"p",
			"q",
			"r",
			"s",
			"t",
			"u",
			"v",
			"w",
			"x",
			"y",
			"z"
		};
		passOMoji = new string[26]
		{
			"A",
			"B",
			"C",
			"D",
			"E",
			"F",
			"G",
			"H",
			"I",
			"J",
			"K",
			"L",
			"M",
			"N",
			"O",
			"P",
			"Q",
			"R",
			"S",
			"T",
			"U",
			"V",
			"W",
			"X",
			"Y",
			"Z"
		};
	}

	[NonSerialized]
	public const string PERSON_CONTROLLER = "First Person Controller";

	/// <summary>
	/// Prefix for the three PlayerPrefs keys, which get the suffixes "_str", "_int" and "_bln".
	/// Changing it orphans existing saves.
	/// </summary>
	[NonSerialized]
	private const string SAVE_NAME = "sydatro_escapeFromIsland";

	/// <summary>
	/// Set in Awake by a name search, so it is null when no object is named PERSON_CONTROLLER.
	/// </summary>
	[NonSerialized]
	public static GameObject personController;

	/// <summary>
	/// DRUM_BLACK, lookPalmCube and lookSougenPass are saved as boolean fields 3 to 5, after the
	/// three openPass flags.
	/// </summary>
	[NonSerialized]
	public static bool DRUM_BLACK;

	[NonSerialized]
	public static bool lookPalmCube;

	[NonSerialized]
	public static bool lookSougenPass;

	[NonSerialized]
	public static bool isEnding;

	/// <summary>
	/// item1 to item13 are written in order as fields 0 to 12 of the numeric line and parsed back
	/// from the same positions.
	/// </summary>
	[NonSerialized]
	public static int item1;

	[NonSerialized]
	public static int item2;

	[NonSerialized]
	public static int item3;

	[NonSerialized]
	public static int item4;

	[NonSerialized]
	public static int item5;

	[NonSerialized]
	public static int item6;

	[NonSerialized]
	public static int item7;

	[NonSerialized]
	public static int item8;

	[NonSerialized]
	public static int item9;

	[NonSerialized]
	public static int item10;

	[NonSerialized]
	public static int item11;

	[NonSerialized]
	public static int item12;

	[NonSerialized]
	public static int item13;

	/// <summary>
	/// hasCoin1 to hasCoin10 take fields 27 to 36 of the numeric line, after the volume and the six
	/// camera values.
	/// </summary>
	[NonSerialized]
	public static int hasCoin1;

	[NonSerialized]
	public static int hasCoin2;

	[NonSerialized]
	public static int hasCoin3;

	[NonSerialized]
	public static int hasCoin4;

	[NonSerialized]
	public static int hasCoin5;

	[NonSerialized]
	public static int hasCoin6;

	[NonSerialized]
	public static int hasCoin7;

	[NonSerialized]
	public static int hasCoin8;

	[NonSerialized]
	public static int hasCoin9;

	[NonSerialized]
	public static int hasCoin10;

	/// <summary>
	/// These flags are cleared in Awake and saved as boolean fields 0 to 2.
	/// </summary>
	[NonSerialized]
	public static bool openPass1;

	[NonSerialized]
	public static bool openPass2;

	[NonSerialized]
	public static bool openPass3;

	/// <summary>
	/// Awake sets a fixed start pose, and saveData writes the position as fields 21 to 23 and the
	/// angles as fields 24 to 26.
	/// </summary>
	[NonSerialized]
	public static Vector3 cameraPosition;

	[NonSerialized]
	public static Vector3 cameraEulerAngles;

	/// <summary>
	/// Filled in Awake from Resources paths under "item/". ITEM_IMG9 is loaded a second time from
	/// boxPassImg so that its picture matches the digit order of pass3.
	/// </summary>
	[NonSerialized]
	public static Texture2D ITEM_IMG_NO;

	[NonSerialized]
	public static Texture2D ITEM_IMG1;

	[NonSerialized]
	public static Texture2D ITEM_IMG2;

	[NonSerialized]
	public static Texture2D ITEM_IMG3;

	[NonSerialized]
	public static Texture2D ITEM_IMG4;

	[NonSerialized]
	public static Texture2D ITEM_IMG5;

	[NonSerialized]
	public static Texture2D ITEM_IMG6;

	[NonSerialized]
	public static Texture2D ITEM_IMG7;

	[NonSerialized]
	public static Texture2D ITEM_IMG8;

	[NonSerialized]
	public static Texture2D ITEM_IMG9;

	[NonSerialized]
	public static Texture2D ITEM_IMG10;

	[NonSerialized]
	public static Texture2D ITEM_IMG11;

	[NonSerialized]
	public static Texture2D ITEM_IMG12;

	[NonSerialized]
	public static Texture2D ITEM_IMG13;

	[NonSerialized]
	public const int HAS_ITEM = 1000;

	[NonSerialized]
	public const int USE_ITEM = 9999;

	/// <summary>
	/// The same literal is set in Awake and returned by getSaveItemName and getLoadItemName when no
	/// item name matches.
	/// </summary>
	[NonSerialized]
	public const string NO_SELECTED_ITEM = "NO_SELECTED_ITEM";

	/// <summary>
	/// Each password is the four single-character parts below joined from the thousands part down
	/// to the ones part. The parts are stored separately and also saved as fields of their own.
	/// </summary>
	[NonSerialized]
	public static string pass1 = string.Empty;

	[NonSerialized]
	public static string pass1_1000 = string.Empty;

	[NonSerialized]
	public static string pass1_100 = string.Empty;

	[NonSerialized]
	public static string pass1_10 = string.Empty;

	[NonSerialized]
	public static string pass1_1 = string.Empty;

	[NonSerialized]
	public static string pass2 = string.Empty;

	[NonSerialized]
	public static string pass2_1000 = string.Empty;

	[NonSerialized]
	public static string pass2_100 = string.Empty;

	[NonSerialized]
	public static string pass2_10 = string.Empty;

	[NonSerialized]
	public static string pass2_1 = string.Empty;

	[NonSerialized]
	public static string pass3 = string.Empty;

	[NonSerialized]
	public static string pass3_1000 = string.Empty;

	[NonSerialized]
	public static string pass3_100 = string.Empty;

	[NonSerialized]
	public static string pass3_10 = string.Empty;

	[NonSerialized]
	public static string pass3_1 = string.Empty;

	/// <summary>
	/// Resource path of the memo image that goes with pass3's digit order. It is saved as string
	/// field 16 and used to reload ITEM_IMG9 on load.
	/// </summary>
	[NonSerialized]
	private static string boxPassImg = "item/memoDirectionSign1";

	/// <summary>
	/// These English defaults are replaced in Awake when the system language is Japanese, and
	/// setSaveItemName copies them before that replacement.
	/// </summary>
	[NonSerialized]
	public static string ITEM_NAME1 = "A bar";

	[NonSerialized]
	public static string ITEM_GET1 = "The bar was acquired.";

	[NonSerialized]
	public static string ITEM_NAME2 = "A battery";

	[NonSerialized]
	public static string ITEM_GET2 = "The battery was acquired.";

	[NonSerialized]
	public static string ITEM_NAME3 = "A binoclars";

	[NonSerialized]
	public static string ITEM_GET3 = "The binoclars was acquired.";

	[NonSerialized]
	public static string ITEM_NAME4 = "A box";

	[NonSerialized]
	public static string ITEM_GET4 = "The box was acquired.";

	[NonSerialized]
	public static string ITEM_NAME5 = "A dry cell.";

	[NonSerialized]
	public static string ITEM_GET5 = "The dry cell was acquired.";

	[NonSerialized]
	public static string ITEM_NAME6 = "A flashlight.";

	[NonSerialized]
	public static string ITEM_GET6 = "The flashlight was acquired.";

	[NonSerialized]
	public static string ITEM_NAME7 = "A key.";

	[NonSerialized]
	public static string ITEM_GET7 = "The key was acquired.";

	[NonSerialized]
	public static string ITEM_NAME8 = "A memo.";

	[NonSerialized]
	public static string ITEM_GET8 = "The memo was acquired.";

	/// <summary>
	/// The trailing space keeps this name different from ITEM_NAME8. Without it the selection
	/// lookups would always resolve the second memo to the first.
	/// </summary>
	[NonSerialized]
	public static string ITEM_NAME9 = "A memo. ";

	[NonSerialized]
	public static string ITEM_GET9 = "The memo was acquired.";

	[NonSerialized]
	public static string ITEM_NAME10 = "A net.";

	[NonSerialized]
	public static string ITEM_GET10 = "The net was acquired.";

	[NonSerialized]
	public static string ITEM_NAME11 = "A screwdriver.";

	[NonSerialized]
	public static string ITEM_GET11 = "The screwdriver was acquired.";

	[NonSerialized]
	public static string ITEM_NAME12 = "A sickle.";

	[NonSerialized]
	public static string ITEM_GET12 = "The sickle was acquired.";

	[NonSerialized]
	public static string ITEM_NAME13 = "A treasure.";

	[NonSerialized]
	public static string ITEM_GET13 = "The treasure was acquired.";

	[NonSerialized]
	public static string OPENING_TEXT = "You have missed the ship.\nEscape from this island.\n\nAt first let's walk the way.\n" + string.Empty;

	[NonSerialized]
	public static string WRONG_PASS = "The password is wrong.";

	[NonSerialized]
	public static string BREAK_RADIO_TELEPHON = "A radiotelephone is broken.\nLet's repair it.\nA driver is necessary.";

	[NonSerialized]
	public static string PASS_NOT_KNOWN = "A password is not known.";

	[NonSerialized]
	public static string KEY_NECESSARY = "A key is necessary.";

	[NonSerialized]
	public static string NOTHING_SEEN = "Nothing is seen.";

	[NonSerialized]
	public static string THERE_SOMETHING = "There is something.";

	[NonSerialized]
	public static string BATTERY_NECESSARY = "A power supply is necessary.";

	[NonSerialized]
	public static string DOOR_BROKEN = "A door does not open.\nLet's break a door.";

	[NonSerialized]
	public static string TOO_FAR = "There is something.\nIt is far and is not visible.";

	[NonSerialized]
	public static string IKIDOMARI = "It is the dead end.";

	[NonSerialized]
	public static string STAIR_ARU = "There are stairs ahead.";

	[NonSerialized]
	public static string GO_RESCUE = "It goes to rescue now.\nGo to a pier.";

	[NonSerialized]
	public static string NOW_ESCAPE = "Now, it is escape.";

	[NonSerialized]
	public static string GET_COIN = "The gold coin was acquired.";

	[NonSerialized]
	public static string DIRECTION_SIGN = "Direction sign";

	[NonSerialized]
	public static string MY_URL = string.Empty;

	[NonSerialized]
	public static string COPYRIGHT = string.Empty;

	/// <summary>
	/// Character pools for password generation, filled in the constructor.
	/// </summary>
	private string[] passSuuji;

	private string[] passMoji;

	private string[] passOMoji;

	/// <summary>
	/// Save keys for the item selection, indexed 0 to 12 for ITEM_NAME1 to ITEM_NAME13. A save
	/// stores the key instead of the display name, and a load maps the key back to whatever
	/// ITEM_NAME currently holds.
	/// </summary>
	[NonSerialized]
	private static UnityScript.Lang.Array saveItemNameArray;

	/// <summary>
	/// Resets progress and the selection, loads the item textures, builds the save-key table,
	/// localizes the text and rolls all three passwords.
	/// </summary>
	public void Awake()
	{
		isEnding = false;
		personController = GameObject.Find(PERSON_CONTROLLER);
		cameraPosition = new Vector3(26.21012f, 27.47313f, 218.8555f);
		cameraEulerAngles = new Vector3(0f, 0f, 0f);
		ITEM_IMG_NO = (Texture2D)Resources.Load("item/no");
		ITEM_IMG1 = (Texture2D)Resources.Load("item/bar");
		ITEM_IMG2 = (Texture2D)Resources.Load("item/battery");
		ITEM_IMG3 = (Texture2D)Resources.Load("item/binoclars");
		ITEM_IMG4 = (Texture2D)Resources.Load("item/box");
		ITEM_IMG5 = (Texture2D)Resources.Load("item/dryCell");
		ITEM_IMG6 = (Texture2D)Resources.Load("item/flashlight1");
		ITEM_IMG7 = (Texture2D)Resources.Load("item/key");
		ITEM_IMG8 = (Texture2D)Resources.Load("item/memoDrum");
		ITEM_IMG9 = (Texture2D)Resources.Load("item/memoDirectionSign1");
		ITEM_IMG10 = (Texture2D)Resources.Load("item/net");
		ITEM_IMG11 = (Texture2D)Resources.Load("item/screwdriver");
		ITEM_IMG12 = (Texture2D)Resources.Load("item/sickle");
		ITEM_IMG13 = (Texture2D)Resources.Load("item/treasure");
		// The table is rebuilt from scratch and filled before the Japanese block below, so it
		// holds the names as they were on entry. On a run's first Awake those are the English
		// defaults, which keeps saved keys the same across languages.
		saveItemNameArray = new UnityScript.Lang.Array();
		setSaveItemName();
		// Compares the text of the SystemLanguage enum value, so every other language keeps the
		// English strings.
		if (Application.systemLanguage.ToString() == "Japanese")
		{
			string itemName = string.Empty;
			itemName = "バール";
			ITEM_NAME1 = itemName;
			ITEM_GET1 = "" + itemName + "を取得。";
			itemName = "バッテリー";
			ITEM_NAME2 = itemName;
			ITEM_GET2 = "" + itemName + "を取得。";
			itemName = "双眼鏡";
			ITEM_NAME3 = itemName;
			ITEM_GET3 = "" + itemName + "を取得。";
			itemName = "箱";
			ITEM_NAME4 = itemName;
			ITEM_GET4 = "" + itemName + "を取得。";
			itemName = "乾電池";
			ITEM_NAME5 = itemName;
			ITEM_GET5 = "" + itemName + "を取得。";
			itemName = "懐中電灯";
			ITEM_NAME6 = itemName;
			ITEM_GET6 = "" + itemName + "を取得。";
			itemName = "鍵";
			ITEM_NAME7 = itemName;
			ITEM_GET7 = "" + itemName + "を取得。";
			itemName = "メモ";
			ITEM_NAME8 = itemName;
			ITEM_GET8 = "" + itemName + "を取得。";
			itemName = "メモ";
			// Adds the same trailing space as the English default, so the two memos stay distinct
			// in Japanese too.
			ITEM_NAME9 = "" + itemName + " ";
			ITEM_GET9 = "" + itemName + "を取得。";
			itemName = "網";
			ITEM_NAME10 = itemName;
			ITEM_GET10 = "" + itemName + "を取得。";
			itemName = "ドライバー";
			ITEM_NAME11 = itemName;
			ITEM_GET11 = "" + itemName + "を取得。";
			itemName = "鎌";
			ITEM_NAME12 = itemName;
			ITEM_GET12 = "" + itemName + "を取得。";
			itemName = "お宝";
			ITEM_NAME13 = itemName;
			ITEM_GET13 = "" + itemName + "を取得。";
			OPENING_TEXT = "船に乗り遅れてしまいました。\nこの島から脱出してください。\n\nまず、道を歩いてみよう。\n" + string.Empty;
			WRONG_PASS = "パスワードが間違っている。";
			BREAK_RADIO_TELEPHON = "無線が壊れている。\n修理しよう。\nドライバーが必要だ。";
			PASS_NOT_KNOWN = "パスワードが分からない。";
			KEY_NECESSARY = "鍵が必要。";
			NOTHING_SEEN = "何も見えない。";
			THERE_SOMETHING = "何かがある。";
			BATTERY_NECESSARY = "バッテリーが必要だ。";
			DOOR_BROKEN = "ドアが開かない。\n壊そう。";
			TOO_FAR = "何かがあるが遠くて見えない。";
			IKIDOMARI = "行き止まりだ。";
			STAIR_ARU = "この先に階段があるぞ。";
			GO_RESCUE = "今救助に向かう。\n桟橋に行け。";
			NOW_ESCAPE = "さあ、脱出だ。";
			GET_COIN = "金貨をみつけた。";
			DIRECTION_SIGN = "方位記号";
		}
		SELECTED_ITEM = "NO_SELECTED_ITEM";
		openPass1 = false;
		openPass2 = false;
		openPass3 = false;
		// Random.Range with int arguments excludes the upper bound, so each index falls in 0 to 25
		// and repeats are allowed; for example, indices 0, 0, 2, 1 give "aacb".
		int num = 0;
		num = UnityEngine.Random.Range(0, passMoji.Length);
		pass1_1000 = passMoji[num];
		num = UnityEngine.Random.Range(0, passMoji.Length);
		pass1_100 = passMoji[num];
		num = UnityEngine.Random.Range(0, passMoji.Length);
		pass1_10 = passMoji[num];
		num = UnityEngine.Random.Range(0, passMoji.Length);
		pass1_1 = passMoji[num];
		pass1 = "" + pass1_1000 + pass1_100 + pass1_10 + pass1_1;
		// The same scheme over the ten digit strings gives a four-digit code such as "0072".
		num = UnityEngine.Random.Range(0, passSuuji.Length);
		pass2_1000 = passSuuji[num];
		num = UnityEngine.Random.Range(0, passSuuji.Length);
		pass2_100 = passSuuji[num];
		num = UnityEngine.Random.Range(0, passSuuji.Length);
		pass2_10 = passSuuji[num];
		num = UnityEngine.Random.Range(0, passSuuji.Length);
		pass2_1 = passSuuji[num];
		pass2 = "" + pass2_1000 + pass2_100 + pass2_10 + pass2_1;
		// An integer range of 0 to 4 yields 0 to 3, which picks one of four orders of the digits 1
		// to 4 and its memo image. Case 0 gives "2143", case 1 "3214", case 2 "4321" and case 3
		// "1432".
		num = UnityEngine.Random.Range(0, 4);
		string digit1 = string.Empty;
		string digit2 = string.Empty;
		string digit3 = string.Empty;
		string digit4 = string.Empty;
		if (num == 0)
		{
			digit2 = "2";
			digit1 = "1";
			digit4 = "4";
			digit3 = "3";
			pass3_1000 = digit2;
			pass3_100 = digit1;
			pass3_10 = digit4;
			pass3_1 = digit3;
			boxPassImg = "item/memoDirectionSign1";
		}
		else if (num == 1)
		{
			digit3 = "3";
			digit2 = "2";
			digit1 = "1";
			digit4 = "4";
			pass3_1000 = digit3;
			pass3_100 = digit2;
			pass3_10 = digit1;
			pass3_1 = digit4;
			boxPassImg = "item/memoDirectionSign2";
		}
		else if (num == 2)
		{
			digit4 = "4";
			digit3 = "3";
			digit2 = "2";
			digit1 = "1";
			pass3_1000 = digit4;
			pass3_100 = digit3;
			pass3_10 = digit2;
			pass3_1 = digit1;
			boxPassImg = "item/memoDirectionSign3";
		}
		else if (num == 3)
		{
			digit1 = "1";
			digit4 = "4";
			digit3 = "3";
			digit2 = "2";
			pass3_1000 = digit1;
			pass3_100 = digit4;
			pass3_10 = digit3;
			pass3_1 = digit2;
			boxPassImg = "item/memoDirectionSign4";
		}
		pass3 = "" + pass3_1000 + pass3_100 + pass3_10 + pass3_1;
		// Replaces the image loaded earlier in Awake with the memo that matches the chosen order.
		ITEM_IMG9 = (Texture2D)Resources.Load(boxPassImg);
	}

	public void Start()
	{
	}

	public void Update()
	{
	}

	/// <summary>
	/// Reads the three saved strings and splits them on the comma character, which ","[0] supplies.
	/// Each value is taken from a fixed position that must match the order saveData writes. When
	/// there is no save, GetString returns an empty string, the split gives a single empty field,
	/// and strFields[1] throws, so the catch runs.
	/// </summary>
	public static void loadData()
	{
		try
		{
			string strLine = PlayerPrefs.GetString(SAVE_NAME + "_str");
			string intLine = PlayerPrefs.GetString(SAVE_NAME + "_int");
			string blnLine = PlayerPrefs.GetString(SAVE_NAME + "_bln");
			string[] strFields = strLine.Split(","[0]);
			string[] intFields = intLine.Split(","[0]);
			string[] blnFields = blnLine.Split(","[0]);
			// Turns the saved key back into the current display name, so a save made under one
			// language loads a selection under the other.
			SELECTED_ITEM = getLoadItemName(strFields[0]);
			pass1 = strFields[1];
			pass1_1000 = strFields[2];
			pass1_100 = strFields[3];
			pass1_10 = strFields[4];
			pass1_1 = strFields[5];
			pass2 = strFields[6];
			pass2_1000 = strFields[7];
			pass2_100 = strFields[8];
			pass2_10 = strFields[9];
			pass2_1 = strFields[10];
			pass3 = strFields[11];
			pass3_1000 = strFields[12];
			pass3_100 = strFields[13];
			pass3_10 = strFields[14];
			pass3_1 = strFields[15];
			boxPassImg = strFields[16];
			// Reloaded here because the memo image must follow the restored pass3 order rather
			// than the one Awake rolled.
			ITEM_IMG9 = (Texture2D)Resources.Load(boxPassImg);
			item1 = UnityBuiltins.parseInt(intFields[0]);
			item2 = UnityBuiltins.parseInt(intFields[1]);
			item3 = UnityBuiltins.parseInt(intFields[2]);
			item4 = UnityBuiltins.parseInt(intFields[3]);
			item5 = UnityBuiltins.parseInt(intFields[4]);
			item6 = UnityBuiltins.parseInt(intFields[5]);
			item7 = UnityBuiltins.parseInt(intFields[6]);
			item8 = UnityBuiltins.parseInt(intFields[7]);
			item9 = UnityBuiltins.parseInt(intFields[8]);
			item10 = UnityBuiltins.parseInt(intFields[9]);
			item11 = UnityBuiltins.parseInt(intFields[10]);
			item12 = UnityBuiltins.parseInt(intFields[11]);
			item13 = UnityBuiltins.parseInt(intFields[12]);
			// Fields 13 to 19 hold the fixed filler text "item14" to "item20", and load skips
			// them.
			VOLUME = UnityBuiltins.parseFloat(intFields[20]);
			// Fields 21 to 26, the camera values, are skipped here as well.
			hasCoin1 = UnityBuiltins.parseInt(intFields[27]);
			hasCoin2 = UnityBuiltins.parseInt(intFields[28]);
			hasCoin3 = UnityBuiltins.parseInt(intFields[29]);
			hasCoin4 = UnityBuiltins.parseInt(intFields[30]);
			hasCoin5 = UnityBuiltins.parseInt(intFields[31]);
			hasCoin6 = UnityBuiltins.parseInt(intFields[32]);
			hasCoin7 = UnityBuiltins.parseInt(intFields[33]);
			hasCoin8 = UnityBuiltins.parseInt(intFields[34]);
			hasCoin9 = UnityBuiltins.parseInt(intFields[35]);
			hasCoin10 = UnityBuiltins.parseInt(intFields[36]);
			// bool.ToString writes "True" or "False", so the text is lowercased before the
			// comparison.
			openPass1 = blnFields[0].ToLower() == "true";
			openPass2 = blnFields[1].ToLower() == "true";
			openPass3 = blnFields[2].ToLower() == "true";
			DRUM_BLACK = blnFields[3].ToLower() == "true";
			lookPalmCube = blnFields[4].ToLower() == "true";
			lookSougenPass = blnFields[5].ToLower() == "true";
			// The scene switch happens only after every field has parsed, because any failure
			// above jumps to the catch first.
			Application.LoadLevel("GameMain");
		}
		catch (Exception)
		{
			// Any parse or index error lands here. DeleteAll removes every PlayerPrefs key, not
			// only the three save keys, before the game returns to the title scene.
			PlayerPrefs.DeleteAll();
			Debug.Log("ERROR: LOAD FAILED.");
			Application.LoadLevel("MenuTitle");
		}
	}

	/// <summary>
	/// Writes the three lines under the SAVE_NAME keys and returns true, or logs and returns false
	/// when an exception is thrown.
	/// </summary>
	public static bool saveData()
	{
		try
		{
			// Fields 0 to 16, in the order loadData reads them. No value contains a comma, since
			// the passwords are letters or digits and boxPassImg is a resource path, so the split
			// stays aligned.
			string strLine = getSaveItemName() + "," + pass1 + "," + pass1_1000 + "," + pass1_100 + "," + pass1_10 + "," + pass1_1 + "," + pass2 + "," + pass2_1000 + "," + pass2_100 + "," + pass2_10 + "," + pass2_1 + "," + pass3 + "," + pass3_1000 + "," + pass3_100 + "," + pass3_10 + "," + pass3_1 + "," + boxPassImg;
			// Builds 37 fields: items 0 to 12, filler 13 to 19, volume 20, camera position 21 to
			// 23, angles 24 to 26 and coins 27 to 36. Floats use InvariantCulture, so a culture
			// whose decimal mark is a comma cannot add separators and shift the later fields.
			string intLine = "" + item1 + "," + item2 + "," + item3 + "," + item4 + "," + item5 + "," + item6 + "," + item7 + "," + item8 + "," + item9 + "," + item10 + "," + item11 + "," + item12 + "," + item13 + ",item14" + ",item15" + ",item16" + ",item17" + ",item18" + ",item19" + ",item20" + "," + VOLUME.ToString(CultureInfo.InvariantCulture) + "," + cameraPosition.x.ToString(CultureInfo.InvariantCulture) + "," + cameraPosition.y.ToString(CultureInfo.InvariantCulture) + "," + cameraPosition.z.ToString(CultureInfo.InvariantCulture) + "," + cameraEulerAngles.x.ToString(CultureInfo.InvariantCulture) + "," + cameraEulerAngles.y.ToString(CultureInfo.InvariantCulture) + "," + cameraEulerAngles.z.ToString(CultureInfo.InvariantCulture) + "," + hasCoin1 + "," + hasCoin2 + "," + hasCoin3 + "," + hasCoin4 + "," + hasCoin5 + "," + hasCoin6 + "," + hasCoin7 + "," + hasCoin8 + "," + hasCoin9 + "," + hasCoin10;
			// Concatenating a bool gives "True" or "False", which loadData compares after
			// lowercasing.
			string blnLine = "" + openPass1 + "," + openPass2 + "," + openPass3 + "," + DRUM_BLACK + "," + lookPalmCube + "," + lookSougenPass;
			PlayerPrefs.SetString(SAVE_NAME + "_str", strLine);
			PlayerPrefs.SetString(SAVE_NAME + "_int", intLine);
			PlayerPrefs.SetString(SAVE_NAME + "_bln", blnLine);
			return true;
		}
		catch (Exception)
		{
			Debug.Log("ERROR: SAVE FAILED.");
			return false;
		}
	}

	/// <summary>
	/// Pushes the thirteen current names in order, so ITEM_NAMEn lands at index n minus 1, the
	/// index both lookups below rely on.
	/// </summary>
	private static void setSaveItemName()
	{
		saveItemNameArray.push(ITEM_NAME1);
		saveItemNameArray.push(ITEM_NAME2);
		saveItemNameArray.push(ITEM_NAME3);
		saveItemNameArray.push(ITEM_NAME4);
		saveItemNameArray.push(ITEM_NAME5);
		saveItemNameArray.push(ITEM_NAME6);
		saveItemNameArray.push(ITEM_NAME7);
		saveItemNameArray.push(ITEM_NAME8);
		saveItemNameArray.push(ITEM_NAME9);
		saveItemNameArray.push(ITEM_NAME10);
		saveItemNameArray.push(ITEM_NAME11);
		saveItemNameArray.push(ITEM_NAME12);
		saveItemNameArray.push(ITEM_NAME13);
	}

	/// <summary>
	/// Returns the saved key at the index of the ITEM_NAME that equals SELECTED_ITEM, checking from
	/// the first name to the last. For example, in Japanese a selection of "鍵" matches ITEM_NAME7
	/// and returns entry 6, which on a run's first Awake is "A key.". An unmatched selection,
	/// including the sentinel, saves as "NO_SELECTED_ITEM".
	/// </summary>
	private static string getSaveItemName()
	{
		if (SELECTED_ITEM == ITEM_NAME1)
		{
			return saveItemNameArray[0].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME2)
		{
			return saveItemNameArray[1].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME3)
		{
			return saveItemNameArray[2].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME4)
		{
			return saveItemNameArray[3].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME5)
		{
			return saveItemNameArray[4].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME6)
		{
			return saveItemNameArray[5].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME7)
		{
			return saveItemNameArray[6].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME8)
		{
			return saveItemNameArray[7].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME9)
		{
			return saveItemNameArray[8].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME10)
		{
			return saveItemNameArray[9].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME11)
		{
			return saveItemNameArray[10].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME12)
		{
			return saveItemNameArray[11].ToString();
		}
		if (SELECTED_ITEM == ITEM_NAME13)
		{
			return saveItemNameArray[12].ToString();
		}
		return "NO_SELECTED_ITEM";
	}

	/// <summary>
	/// Reverses getSaveItemName by looking for sName among the keys and returning the ITEM_NAME at
	/// the same index. A key not in the table, such as the sentinel, gives "NO_SELECTED_ITEM".
	/// </summary>
	private static string getLoadItemName(string sName)
	{
		if (sName == saveItemNameArray[0].ToString())
		{
			return ITEM_NAME1;
		}
		if (sName == saveItemNameArray[1].ToString())
		{
			return ITEM_NAME2;
		}
		if (sName == saveItemNameArray[2].ToString())
		{
			return ITEM_NAME3;
		}
		if (sName == saveItemNameArray[3].ToString())
		{
			return ITEM_NAME4;
		}
		if (sName == saveItemNameArray[4].ToString())
		{
			return ITEM_NAME5;
		}
		if (sName == saveItemNameArray[5].ToString())
		{
			return ITEM_NAME6;
		}
		if (sName == saveItemNameArray[6].ToString())
		{
			return ITEM_NAME7;
		}
		if (sName == saveItemNameArray[7].ToString())
		{
			return ITEM_NAME8;
		}
		if (sName == saveItemNameArray[8].ToString())
		{
			return ITEM_NAME9;
		}
		if (sName == saveItemNameArray[9].ToString())
		{
			return ITEM_NAME10;
		}
		if (sName == saveItemNameArray[10].ToString())
		{
			return ITEM_NAME11;
		}
		if (sName == saveItemNameArray[11].ToString())
		{
			return ITEM_NAME12;
		}
		if (sName == saveItemNameArray[12].ToString())
		{
			return ITEM_NAME13;
		}
		return "NO_SELECTED_ITEM";
	}
}
