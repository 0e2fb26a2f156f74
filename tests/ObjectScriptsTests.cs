/*
 * Tests small object scripts one at a time. Each is added to an inactive object, given its fields,
 * then activated; PlayLoop.Run moves the shared clock forward where a wait or Start matters. A
 * private field is set through reflection before activation.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static LevelScene;

public class ObjectScriptsTests : SceneTest
{
    [Fact]
    public void DisableitHidesItsObjectAfterAWaitThatEachEnableRestarts()
    {
        Disableit hint = Add<Disableit>("Hint");
        hint.gameObject.SetActive(true);
        PlayLoop.Run(1.5f);
        hint.gameObject.SetActive(false);
        // Reactivating restarts the wait: the object is still shown 1.5 s later and hidden by 2.1
        // s, so the wait lies between those bounds.
        hint.gameObject.SetActive(true);
        PlayLoop.Run(1.5f);
        Assert.True(hint.gameObject.activeSelf);
        PlayLoop.Run(0.6f);
        Assert.False(hint.gameObject.activeSelf);
    }

    [Fact]
    public void EnableIngameAssetsShowsItsObjectsInAwake()
    {
        EnableIngameAssets assets = Add<EnableIngameAssets>("Assets");
        GameObject asset = Hidden("Asset");
        // objs is non-public, and it must be set before activation because it is read during
        // activation itself, with no frame run.
        typeof(EnableIngameAssets).GetField("objs", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(assets, new[] { asset });
        assets.gameObject.SetActive(true);
        Assert.True(asset.activeSelf);
    }

    [Fact]
    public void EnablenowFollowsItsObjectsActiveState()
    {
        Enablenow follow = Add<Enablenow>("Switch");
        follow.Enableobj = Hidden("Follower");
        // Activation shows the follower at once, and deactivation hides it, with no frame in
        // between.
        follow.gameObject.SetActive(true);
        Assert.True(follow.Enableobj.activeSelf);
        follow.gameObject.SetActive(false);
        Assert.False(follow.Enableobj.activeSelf);
    }

    [Fact]
    public void EnableobjectsRevealsInOrderAndAReEnableContinuesFromItsCount()
    {
        Enableobjects reveal = Add<Enableobjects>("Reveal");
        reveal.Allobjs = new[] { Hidden("A"), Hidden("B") };
        reveal.Timedelay = 10f;
        reveal.gameObject.SetActive(true);
        // The first object appears between 0.45 and 0.55 s.
        PlayLoop.Run(0.45f);
        Assert.False(reveal.Allobjs[0].activeSelf);
        PlayLoop.Run(0.1f);
        Assert.Equal(new[] { true, false }, reveal.Allobjs.Select(o => o.activeSelf));
        // A is hidden by hand and the script is cycled off and on. By 1.1 s, B appears and A stays
        // hidden, so the reveal count survives OnDisable and OnEnable.
        reveal.Allobjs[0].SetActive(false);
        reveal.gameObject.SetActive(false);
        reveal.gameObject.SetActive(true);
        PlayLoop.Run(0.55f);
        Assert.Equal(new[] { false, true }, reveal.Allobjs.Select(o => o.activeSelf));
    }

    [Fact]
    public void SeperateobjectsnowMakesAnEmptyMeshObjectAndListsItsChildrensMeshes()
    {
        Seperateobjectsnow rock = Add<Seperateobjectsnow>("Rock");
        rock.transform.position = new Vector3(1f, 2f, 3f);
        MeshFilter[] parts = { Add<MeshFilter>("Part 1"), Add<MeshFilter>("Part 2") };
        foreach (MeshFilter part in parts)
        {
            // The parts stay inactive; the stub's GetComponentsInChildren still finds them through
            // these parent links.
            part.transform.parent = rock.transform;
        }
        rock.gameObject.SetActive(true);
        PlayLoop.Run(0.02f);
        // The new object is named after the rock plus "Mesh" and takes its position.
        Assert.Equal("RockMesh", rock.Parentobj.name);
        Assert.Equal(new Vector3(1f, 2f, 3f), rock.Parentobj.transform.position);
        // The meshes are listed in the order the children were parented.
        Assert.Equal(parts.Select(p => p.mesh), rock.Allmeshfilters);
    }
}
