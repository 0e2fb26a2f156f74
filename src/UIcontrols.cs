/*
 * Runs a level's countdown. Start schedules ShowTimer every second; each call shows the seconds
 * left and takes one off. Once zero has been shown, it cancels the repeat, freezes every engine
 * body, marks the engine idle and shows the resume page. Enablecontrols and ShowLevelFail are
 * called from outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIcontrols : MonoBehaviour
{
    public static UIcontrols Obj;
    public static int LevelNumber;
    public int Targetseconds;
    public bool IsTimerstopped, IsShowOnce;
    public Engine _Engineref;
    public Camfollow _Camfollow;
    public Image _Fillamount;
    public Collider Camerabtn;
    public GameObject Mapbutton;
    public Text _Timertext;
    public GameObject _Resumepage, _Levelfailpage;

    void Awake()
    {
        Obj = this;
        // The number is copied once at Awake, so a later change to the chosen level is not seen.
        LevelNumber = Levelselction.Selectedlevlenumber;
    }

    void Start()
    {
        InvokeRepeating("ShowTimer", 0f, 1f);
    }

    /// <summary>
    /// Shows the seconds left and counts one down; with none left the level stops and the resume
    /// page shows.
    /// </summary>
    void ShowTimer()
    {
        // Example: with Targetseconds 3, it shows 3, 2 and 1 at about 0, 1 and 2 seconds, then 0
        // at 3 seconds, when it stops.
        _Timertext.text = string.Empty + Targetseconds;
        if (Targetseconds > 0)
        {
            Targetseconds--;
            return;
        }
        CancelInvoke("ShowTimer");
        IsTimerstopped = true;
        for (int i = 0; i < _Engineref._Enginebodies.Length; i++)
        {
            _Engineref._Enginebodies[i].isKinematic = true;
        }
        _Engineref.IsEngingIdle = true;
        _Resumepage.SetActive(true);
    }

    public void Enablecontrols()
    {
        Camerabtn.enabled = true;
        // Mapbutton needs a Collider component; without one this line throws.
        Mapbutton.GetComponent<Collider>().enabled = true;
    }

    public void ShowLevelFail()
    {
        _Levelfailpage.SetActive(true);
    }
}
