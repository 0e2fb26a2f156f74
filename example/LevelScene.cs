using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for one level scene: its objects are made inactive, their fields are set as
/// the scene file would set them, then the scene's active ones are activated.
/// </summary>
public class LevelScene
{
    public AdManager Ads;
    public UIcontrols Controls;
    public Engine Train;
    public Resumepage Resume;
    public Showcoins Coins;
    public Enableallnow Pieces;

    /// <summary>
    /// Makes an inactive object, holding a T, so that its fields can be set before its Awake.
    /// </summary>
    public static T Add<T>(string name) where T : Component, new()
    {
        return Hidden(name).AddComponent<T>();
    }

    public static GameObject Hidden(string name)
    {
        GameObject g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    public LevelScene(int targetseconds)
    {
        Ads = Add<AdManager>("AdManager");
        Train = Add<Engine>("Engine");
        Train._Enginebodies = new Rigidbody[] { Add<Rigidbody>("Engine body"), Add<Rigidbody>("Coach body") };

        Resume = Add<Resumepage>("Resume page");
        Resume.Watchvideobtn = new GameObject("Watch video");
        Resume.unlimitelivesbutton = new GameObject("Unlimited lives");
        Resume.Freeresumebutton = new GameObject("Free resume");
        Resume._Thiscanvas = Resume.gameObject.AddComponent<Canvas>();
        Resume._Thiscanvasscaler = Resume.gameObject.AddComponent<CanvasScaler>();
        Resume._Thisgraphicraycaster = Resume.gameObject.AddComponent<GraphicRaycaster>();
        Resume.colorround = Add<Image>("Ring");

        Controls = Add<UIcontrols>("UI controls");
        Controls.Targetseconds = targetseconds;
        Controls._Engineref = Train;
        Controls._Timertext = Add<Text>("Timer");
        Controls._Fillamount = Add<Image>("Fill gauge");
        Controls.Camerabtn = Add<Collider>("Camera button");
        Controls.Mapbutton = Add<Collider>("Map button").gameObject;
        Controls._Resumepage = Resume.gameObject;
        Controls._Levelfailpage = Hidden("Level fail page");

        Coins = Add<Showcoins>("Coins");
        Coins._Currettext = Add<Text>("Coins text");

        Pieces = Add<Enableallnow>("Level pieces");
        for (int i = 1; i <= 77; i++)
        {
            Pieces.obj.Add(Hidden("Piece " + i));
        }
        Pieces.LevelsObjects = new GameObject[] { Hidden("Level 1"), Hidden("Level 2"), Hidden("Level 3") };

        foreach (Component c in new Component[] { Ads, Train, Controls, Coins, Pieces })
        {
            c.gameObject.SetActive(true);
        }
    }
}
