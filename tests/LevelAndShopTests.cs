/*
 * Tests the unlock-all button, the chosen level's timed pieces, the track-status marker, the coin
 * display and the theme-trigger handler. Each script is added to an inactive object and gets its
 * fields before activation, so Awake and OnEnable see them. Time moves only through PlayLoop.Run
 * at 60 frames a second, and Run calls add up on one clock. Saved progress is seeded through
 * PlayerPrefs, which each test starts empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static LevelScene;

public class LevelAndShopTests : SceneTest
{
    [Theory]
    [InlineData(Checkunlockallbuttonstatus.Buytype.Trains, 15, false)]
    [InlineData(Checkunlockallbuttonstatus.Buytype.Trains, 14, true)]
    [InlineData(Checkunlockallbuttonstatus.Buytype.Levels, 27, false)]
    [InlineData(Checkunlockallbuttonstatus.Buytype.Levels, 26, true)]
    public void UnlockAllButtonHidesOnlyWhenEveryFlagIsSet(Checkunlockallbuttonstatus.Buytype type, int flags, bool shown)
    {
        string key = type == Checkunlockallbuttonstatus.Buytype.Trains ? Upgradepage.AlltrainsStatus : Upgradepage.Totallevelsunlocked;
        // Example: 15 flags gives fifteen '1' characters and then a '0'. The rows expect the
        // button hidden at 15 for trains and at 27 for levels, and shown one below each.
        PlayerPrefs.SetString(key, new string('1', flags) + "0");
        Checkunlockallbuttonstatus button = Add<Checkunlockallbuttonstatus>("Unlock all");
        button._buytyepe = type;
        button.gameObject.SetActive(true);
        // No frame runs, so the button must hide itself in the Awake or OnEnable that SetActive
        // triggers.
        Assert.Equal(shown, button.gameObject.activeSelf);
    }

    [Fact]
    public void UnlockAllPurchaseIsRefusedByTheStore()
    {
        // The ad manager is activated first, so its Awake has set AdManager.instance before the
        // purchase.
        Add<AdManager>("AdManager").gameObject.SetActive(true);
        Checkunlockallbuttonstatus button = Add<Checkunlockallbuttonstatus>("Unlock all");
        button.gameObject.SetActive(true);
        button.PurchaseItem(3);
        Assert.Contains("item 3 not bought (unpaid)", Log.ToString());
        // An unsaved key reads as the empty string, so the refused purchase saved nothing.
        Assert.Equal("", PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked));
    }

    [Fact]
    public void EnableallnowShowsTheChosenLevelThenThePiecesInTheirOrder()
    {
        Levelselction.Selectedlevlenumber = 2;
        LevelScene level = new LevelScene(100);
        List<GameObject> pieces = level.Pieces.obj;
        // The check comes straight after construction, with no frame run: level 2 is index 1, and
        // only that level object is active.
        Assert.Equal(new[] { false, true, false }, level.Pieces.LevelsObjects.Select(o => o.activeSelf));
        // The clock stands at 0.45, 0.55, 0.70 and 12.2 seconds at the four checks (27, 33, 42 and
        // 732 frames).
        PlayLoop.Run(0.45f);
        Assert.DoesNotContain(pieces, p => p.activeSelf);
        PlayLoop.Run(0.1f);
        Assert.Equal(new[] { pieces[72] }, pieces.Where(p => p.activeSelf));
        PlayLoop.Run(0.15f);
        Assert.Equal(new[] { pieces[72], pieces[74] }, pieces.Where(p => p.activeSelf));
        PlayLoop.Run(11.5f);
        // By 12.2 seconds every piece except index 75 is shown.
        Assert.Equal(new[] { pieces[75] }, pieces.Where(p => !p.activeSelf));
    }

    [Fact]
    public void SetTrackStatusHidesItsMarkerThenSetsOrResetsItsJunctions()
    {
        SetTrackStatus marker = Add<SetTrackStatus>("Marker");
        Renderer look = marker.gameObject.AddComponent<Renderer>();
        CheckJunction junction = Add<CheckJunction>("Junction");
        junction.Settrack = Hidden("Set track");
        junction.Othertrack = Hidden("Other track");
        marker.CheckJunctionstatusObjs = new[] { junction };
        marker.gameObject.SetActive(true);
        // 0.02 × 60 rounds to one frame, which is enough for Start and one Update to run.
        PlayLoop.Run(0.02f);
        Assert.False(look.enabled);
        // With the marker's default status, the junction is set; after switching to Reset, the
        // same call resets it.
        marker.CheckTracksStatusNow();
        Assert.True(junction.Settrack.activeSelf && !junction.Othertrack.activeSelf);
        marker._trackstatus = SetTrackStatus.Trackstatus.Reset;
        marker.CheckTracksStatusNow();
        Assert.True(!junction.Settrack.activeSelf && junction.Othertrack.activeSelf);
    }

    [Fact]
    public void ShowcoinsShowsTheSavedCashOrZero()
    {
        Showcoins coins = Add<Showcoins>("Coins");
        coins._Currettext = Add<Text>("Coins text");
        // The TotalCash key is missing, so GetInt gives 0.
        coins.gameObject.SetActive(true);
        Assert.Equal("0", coins._Currettext.text);
        PlayerPrefs.SetInt(Upgradepage.TotalCash, 250);
        // Awake runs only once, so the second activation shows the new 250 through OnEnable.
        coins.gameObject.SetActive(false);
        coins.gameObject.SetActive(true);
        Assert.Equal("250", coins._Currettext.text);
    }

    [Theory]
    [InlineData(29, true)]
    [InlineData(30, false)]
    public void ThemeTriggerhandlerHidesCollectedTriggersAndItselfOnceAllPiecesExist(int pieces, bool handlerShown)
    {
        // Statics outlive PlayLoop.Clear, so a theme from an earlier test is dropped here.
        InstantiateThemePieces.Obj = null;
        // The handler wakes before the theme pieces.
        ThemeTriggerhandler handler = Add<ThemeTriggerhandler>("Theme triggers");
        handler.AllthemeTriggers = new[] { new GameObject("tr7"), new GameObject("tr8") };
        // The handler is active while InstantiateThemePieces.Obj is still null.
        handler.gameObject.SetActive(true);
        InstantiateThemePieces theme = Add<InstantiateThemePieces>("Theme pieces");
        theme._Allthemecount.Add(7);
        // Only the count matters, so null entries do: 30 pieces hides the handler, and 29 keeps it
        // shown.
        theme._AllthemePieces.AddRange(Enumerable.Repeat<GameObject>(null, pieces));
        theme.gameObject.SetActive(true);
        PlayLoop.Run(0.1f);
        // Only the trigger named tr7, which matches the count 7, ends up hidden.
        Assert.Equal(new[] { false, true }, handler.AllthemeTriggers.Select(t => t.activeSelf));
        Assert.Equal(handlerShown, handler.gameObject.activeSelf);
    }
}
