/*
 * Tests the level timer and the resume page built by LevelScene. The page's paths are: timing out,
 * offering buttons according to saved purchases, failing the level when its ring fills, resuming
 * through a reward video, and resuming after a crash or a skipped station; a refused purchase is
 * also covered. Statics from CheckTrigger and Levelselction outlive PlayLoop.Clear, so tests that
 * read them set them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelScene;

public class ResumeTests : SceneTest
{
    [Fact]
    public void LevelTimerCountsDownThenStopsTheLevelAndShowsTheResumePage()
    {
        LevelScene level = new LevelScene(3);
        PlayLoop.Run(2.5f);
        // At 2.5 s the timer has shown 3, 2 and 1; the 0 and the stop come at 3 s.
        Assert.Equal("1", level.Controls._Timertext.text);
        Assert.False(level.Resume.gameObject.activeSelf);
        PlayLoop.Run(1f);
        Assert.Equal("0", level.Controls._Timertext.text);
        Assert.True(level.Controls.IsTimerstopped && level.Train.IsEngingIdle && level.Resume.gameObject.activeSelf);
        Assert.All(level.Train._Enginebodies, b => Assert.True(b.isKinematic));
    }

    [Theory]
    [InlineData("", true)]
    [InlineData("true", false)]
    public void ResumePageOffersItsButtonsThenFailsTheLevelWhenTheRingFills(string purchased, bool adButtons)
    {
        Levelselction.Selectedlevlenumber = 2;
        PlayerPrefs.SetString("freeResumesPurchased", purchased);
        Resumepage page = new LevelScene(100).Resume;
        Behaviour[] canvas = { page._Thiscanvas, page._Thiscanvasscaler, page._Thisgraphicraycaster };
        foreach (Behaviour part in canvas)
        {
            // The parts are disabled first, so the asserts show that the page's own activation
            // turns them back on.
            part.enabled = false;
        }
        page.gameObject.SetActive(true);
        Assert.All(canvas, part => Assert.True(part.enabled));
        // An empty purchase flag offers the watch-video and unlimited-lives buttons and hides the
        // free resume; "true" reverses all three.
        Assert.Equal(new[] { adButtons, adButtons, !adButtons }, new[] { page.Watchvideobtn, page.unlimitelivesbutton, page.Freeresumebutton }.Select(b => b.activeSelf));
        // Level 2 reaches the ad call through UIcontrols, which copied it in Awake during
        // construction.
        Assert.Contains("ad actions for PreLF at level 2", Log.ToString());
        // The page is activated by hand with 100 seconds on the timer. It is still shown at 1.0 s
        // and gone by 1.1 s, leaving the fail page on and the ring's fill back at 0.
        PlayLoop.Run(1f);
        Assert.True(page.gameObject.activeSelf);
        PlayLoop.Run(0.1f);
        Assert.False(page.gameObject.activeSelf);
        Assert.True(UIcontrols.Obj._Levelfailpage.activeSelf);
        Assert.Equal(0f, page.colorround.fillAmount);
    }

    [Fact]
    public void ResumingAfterATimeOutTakesARewardVideoThenRestartsTheLevel()
    {
        // Both flags are cleared, so resuming takes the timeout path.
        CheckTrigger.IsCrashed = CheckTrigger.IsStationSkipped = false;
        CheckTrigger.Finishpointobj = null;
        // With 0 seconds, the first ShowTimer call stops the level and shows the resume page in
        // the first frame.
        LevelScene level = new LevelScene(0);
        UIcontrols ui = level.Controls;
        Collider map = ui.Mapbutton.GetComponent<Collider>();
        // The buttons are disabled, so the test can see resuming turn them back on.
        ui.Camerabtn.enabled = map.enabled = false;
        level.Train.transform.position = new Vector3(0f, 0f, 50f);
        PlayLoop.Run(0.5f);
        // RewardVideoResult is still false, so nothing changes.
        level.Resume.Resumebuttonclicked();
        Assert.True(level.Resume.gameObject.activeSelf && ui.IsTimerstopped);
        level.Ads.RewardVideoResult = true;
        level.Resume.Resumebuttonclicked();
        Assert.False(level.Resume.gameObject.activeSelf || ui.IsTimerstopped || level.Train.IsEngingIdle);
        Assert.DoesNotContain(level.Train._Enginebodies, b => b.isKinematic);
        Assert.True(ui.Camerabtn.enabled && map.enabled);
        // A timeout resume leaves the engine where it was, at z 50.
        Assert.Equal(50f, level.Train.transform.position.z);
        Assert.False(ui._Fillamount.gameObject.activeSelf);
        PlayLoop.Run(1.8f);
        // The count was 0 at the timeout, so resuming resets it; 1.8 s of ticks later it reads
        // 118.
        Assert.Equal(118, ui.Targetseconds);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ResumingAfterACrashOrASkippedStationPutsTheEngineBack(bool skipped)
    {
        LevelScene level = new LevelScene(100);
        CheckStation station = Add<CheckStation>("Station");
        station.Stationcollider = station.gameObject.AddComponent<Collider>();
        station.Stationcollider.enabled = false;
        // The finish point sits under the station. After a skipped-station resume the static is
        // cleared and the station's collider is on; a crash leaves both as they were.
        CheckTrigger.Finishpointobj = Hidden("Finish point");
        CheckTrigger.Finishpointobj.transform.parent = station.transform;
        CheckTrigger.IsCrashed = !skipped;
        CheckTrigger.IsStationSkipped = skipped;
        level.Train.transform.position = new Vector3(0f, 0f, 50f);
        level.Resume.gameObject.SetActive(true);
        level.Resume.Resumenow();
        // Engine's Awake ran at construction with the default position, so the save point is z 0.
        Assert.Equal(0f, level.Train.transform.position.z);
        Assert.Equal(skipped, station.Stationcollider.enabled);
        Assert.Equal(skipped, CheckTrigger.Finishpointobj == null);
        // The fill gauge is shown after a crash and hidden after a skip.
        Assert.Equal(!skipped, level.Controls._Fillamount.gameObject.activeSelf);
        Assert.False(CheckTrigger.IsCrashed || CheckTrigger.IsStationSkipped || level.Resume.gameObject.activeSelf);
        // No frame runs and this path leaves the count alone, so it stays 100.
        Assert.Equal(100, level.Controls.Targetseconds);
    }

    [Fact]
    public void UnlimitedLivesPurchaseIsRefusedByTheStore()
    {
        // The page is never activated, yet the purchase still reaches the ad manager as item 4,
        // which is refused.
        new LevelScene(100).Resume.PurchaseUnlimitedLives();
        Assert.Contains("item 4 not bought (unpaid)", Log.ToString());
        Assert.Equal("", PlayerPrefs.GetString("freeResumesPurchased"));
    }
}
