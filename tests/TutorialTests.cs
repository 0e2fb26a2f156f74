/*
 * Tests the two tutorial scripts. Each locks the level's controls and sets the destination once
 * running; the test then calls the step methods in order and checks which hints and controls each
 * step turns on. The objects they drive are built by hand or by LevelScene. Statics the scripts
 * read are cleared first, because they outlive PlayLoop.Clear.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static LevelScene;

public class TutorialTests : SceneTest
{
    [Fact]
    public void TutorialLocksTheControlsThenUnlocksThemStepByStep()
    {
        AllstationsContainer.TargetDestinationName = null;
        MouseOrbitImproved orbit = Add<MouseOrbitImproved>("Camera");
        orbit.IsRestrictCamera = true;
        // Camfollow sits on the camera object, so activating it registers Camfollow.Obj as well.
        orbit.gameObject.AddComponent<Camfollow>();
        orbit.gameObject.SetActive(true);
        Tutorial tutorial = Add<Tutorial>("Tutorial");
        // Each public Collider and TextMesh field gets its own inactive object, named after the
        // field.
        foreach (FieldInfo f in typeof(Tutorial).GetFields())
        {
            if (f.FieldType == typeof(Collider))
                f.SetValue(tutorial, Add<Collider>(f.Name));
            else if (f.FieldType == typeof(TextMesh))
                f.SetValue(tutorial, Add<TextMesh>(f.Name));
        }
        Collider[] controls = { tutorial.Pausebtn, tutorial.Camerabtn, tutorial.Horizontalcontrol, tutorial.Verticalcontrol, tutorial.Gearcontrol, tutorial.Mapbutton };
        // The hint is shown first, so the test can see the tutorial hide it.
        tutorial.Swipetochangecameratext.gameObject.SetActive(true);
        tutorial.gameObject.SetActive(true);
        // 0.1 s is six frames, enough for Start and the first Updates.
        PlayLoop.Run(0.1f);
        Assert.Equal("BIHAR", AllstationsContainer.TargetDestinationName);
        Assert.All(controls, c => Assert.False(c.enabled));
        Assert.False(tutorial.Swipetochangecameratext.gameObject.activeSelf);
        // By 2.1 s the camera restriction is lifted and the swipe hint is back.
        PlayLoop.Run(2f);
        Assert.False(orbit.IsRestrictCamera);
        Assert.True(tutorial.Swipetochangecameratext.gameObject.activeSelf);
        // The steps run in this order; the last two turn on the gear and vertical controls.
        tutorial.ShowReversenow();
        tutorial.ShowReversaccelarationnow();
        tutorial.ShowForward();
        Assert.True(tutorial.Gearcontrol.enabled && tutorial.Verticalcontrol.enabled);
        Assert.True(new[] { tutorial.Reversenow, tutorial.Reversaccelaratetext, tutorial.Forwardnowtext }.All(t => t.gameObject.activeSelf));
    }

    static TutorialControls3d ShownTutorialControls3d()
    {
        TutorialControls3d tutorial = Add<TutorialControls3d>("Tutorial");
        // New game objects start active, so the test can see the tutorial hide each hint.
        tutorial.Cameratext = new GameObject("Camera hint");
        tutorial.Geartext = new GameObject("Gear hint");
        tutorial.Acceltext = new GameObject("Accel hint");
        tutorial.Turntext = new GameObject("Turn hint");
        tutorial.Deacceltext = new GameObject("Deaccel hint");
        // Activated before the caller builds the level, so this Awake runs first.
        tutorial.gameObject.SetActive(true);
        return tutorial;
    }

    [Fact]
    public void TutorialControls3dLocksTheUiButtonsThenShowsEachStep()
    {
        AllstationsContainer.TargetDestinationName = null;
        // Cleared so a UIcontrols left from an earlier test is not found.
        UIcontrols.Obj = null;
        // The tutorial wakes before the level's UI controls.
        TutorialControls3d tutorial = ShownTutorialControls3d();
        LevelScene level = new LevelScene(100);
        UIcontrols ui = level.Controls;
        Controlsdrag gear = Add<Controlsdrag>("Gear"), accel = Add<Controlsdrag>("Accel"), turn = Add<Controlsdrag>("Turn");
        level.Train._Gearobj = gear;
        level.Train._Accelarationobj = accel;
        level.Train._Turnobj = turn;
        // A nonzero drag makes the gear step's reset to 0 visible.
        gear.Verticaldrag = 0.7f;
        PlayLoop.Run(0.1f);
        GameObject[] hints = { tutorial.Cameratext, tutorial.Geartext, tutorial.Acceltext, tutorial.Turntext, tutorial.Deacceltext };
        Assert.Equal("BIHAR", AllstationsContainer.TargetDestinationName);
        Assert.DoesNotContain(hints, h => h.activeSelf);
        // After the first frames, both the camera button and the map button are locked.
        Assert.False(ui.Camerabtn.enabled || ui.Mapbutton.GetComponent<Collider>().enabled);
        tutorial.ShowCameraNow();
        Assert.True(tutorial.Cameratext.activeSelf && ui.Camerabtn.enabled);
        tutorial.ShowGerarNow();
        // The gear step shows its hint, clears the gear drag and locks the camera button again.
        Assert.True(tutorial.Geartext.activeSelf && gear.Verticaldrag == 0f && !ui.Camerabtn.enabled);
        tutorial.ShowAccelnow();
        Assert.True(tutorial.Acceltext.activeSelf && accel.IsTutorial);
        // The flag is cleared so that Deaccelnow's own setting of it shows.
        accel.IsTutorial = false;
        tutorial.Deaccelnow();
        Assert.True(tutorial.Deacceltext.activeSelf && accel.IsTutorial);
        tutorial.ShowTurnnow();
        Assert.True(tutorial.Turntext.activeSelf && turn.IsTutorial);
    }
}
