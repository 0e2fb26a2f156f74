/*
 * Drives the resume prompt that appears after a crash. While it is enabled, a radial image fills
 * each frame, and if the player does not resume in time, the page hides itself and asks UIcontrols
 * to show the level-fail screen. On enable, it chooses between the ad and purchase buttons or the
 * free-resume button from a saved flag, then notifies AdManager. A successful reward video, or a
 * direct call, goes through Resumenow. Resumenow restarts the timer and controls, returns the
 * engine to its save point after a crash or skipped station, clears the crash flags and hides the
 * page.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resumepage : MonoBehaviour
{
    public GameObject Watchvideobtn;
    public GameObject unlimitelivesbutton;
    public GameObject Freeresumebutton;
    /// <summary>
    /// Set in Awake so other scripts can reach the current page without a reference.
    /// </summary>
    public static Resumepage Obj;
    public Canvas _Thiscanvas;
    public CanvasScaler _Thiscanvasscaler;
    public GraphicRaycaster _Thisgraphicraycaster;
    public Image colorround;
    public bool crashed;
    void Awake()
    {
        Obj = this;
    }
    void Update()
    {
        if (crashed)
        {
            // The fill grows by a fixed amount per frame, not per second, so the countdown length
            // depends on frame rate. It first exceeds 0.95 on frame 64, at 0.96.
            colorround.fillAmount += 0.015f;
        }
        // This test also runs when crashed is false. Zeroing the fill before the page hides keeps
        // it from firing again.
        if (colorround.fillAmount > 0.95f)
        {
            colorround.fillAmount = 1f;
            crashed = false;
            // Deactivating stops further Update calls before the level-fail screen is requested.
            gameObject.SetActive(false);
            UIcontrols.Obj.ShowLevelFail();
            colorround.fillAmount = 0f;
        }
    }
    void OnEnable()
    {
        crashed = true;
        _Thiscanvas.enabled = true;
        _Thiscanvasscaler.enabled = true;
        _Thisgraphicraycaster.enabled = true;
        // Any value other than the exact string "true" counts as not purchased, including a
        // missing key, which GetString reads as an empty string.
        if (PlayerPrefs.GetString("freeResumesPurchased") != "true")
        {
            Watchvideobtn.SetActive(true);
            unlimitelivesbutton.SetActive(true);
            Freeresumebutton.SetActive(false);
        }
        else
        {
            Watchvideobtn.SetActive(false);
            unlimitelivesbutton.SetActive(false);
            Freeresumebutton.SetActive(true);
        }
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.PreLF, UIcontrols.LevelNumber, 0);
        }
    }
    public void Resumebuttonclicked()
    {
        Debug.Log("Resumebuttonclicked");
        if (AdManager.instance)
        {
            // Resumenow runs only for a true result. On false, or when there is no AdManager,
            // nothing changes and the countdown keeps running toward level fail.
            AdManager.instance.ShowRewardVideoWithCallback(new AdManager.RewardVideoCallback((bool result) =>
            {
                if (result)
                {
                    Resumenow();
                }
            }));
        }
    }
    public void Resumenow()
    {
        if (UIcontrols.Obj)
        {
            // The timer is reset to 120 and the engine bodies are made non-kinematic again only
            // when the timer had been stopped.
            if (UIcontrols.Obj.IsTimerstopped)
            {
                Debug.Log("111111111111111");
                UIcontrols.Obj.Targetseconds = 120;
                UIcontrols.Obj.IsTimerstopped = false;
                for (int i = 0; i < Engine.Obj._Enginebodies.Length; i++)
                {
                    Engine.Obj._Enginebodies[i].isKinematic = false;
                }
                Engine.Obj.IsEngingIdle = false;
            }
            // Restarts the once-per-second ShowTimer call on UIcontrols immediately. It is invoked
            // by name, so renaming that method breaks this silently.
            UIcontrols.Obj.InvokeRepeating("ShowTimer", 0f, 1f);
            UIcontrols.Obj.Enablecontrols();
            // A crash or a skipped station both put the engine back at its save point. The flags
            // are cleared further down.
            if (CheckTrigger.IsCrashed || CheckTrigger.IsStationSkipped)
            {
                UIcontrols.Obj._Engineref.ResetEngineAtSavepoint();
                Debug.Log("222222222222222222");
            }
            Debug.Log("3333333333333333333");
            // For a skipped station, the flag is cleared, the parent CheckStation's collider is
            // re-enabled and the finish point is dropped. Otherwise, a finish point that is still
            // pending gets its fill indicator shown again.
            if (CheckTrigger.IsStationSkipped)
            {
                CheckTrigger.IsStationSkipped = false;
                if (CheckTrigger.Finishpointobj != null)
                {
                    if (CheckTrigger.Finishpointobj.transform.parent.GetComponent<CheckStation>())
                    {
                        CheckTrigger.Finishpointobj.transform.parent.GetComponent<CheckStation>().EnableColliderobj();
                    }
                    CheckTrigger.Finishpointobj = null;
                    Debug.Log("444444444444444444444");
                }
            }
            else if (CheckTrigger.Finishpointobj != null)
            {
                UIcontrols.Obj._Fillamount.gameObject.SetActive(true);
            }
            if (UIcontrols.Obj._Camfollow)
            {
                UIcontrols.Obj._Camfollow.IsCameraEnable = false;
            }
            Debug.Log("6666666666666666666666666");
            UIcontrols.Obj.IsShowOnce = false;
            // Clearing the crash flag and zeroing the fill before hiding lets the next OnEnable
            // start a fresh countdown.
            CheckTrigger.IsCrashed = false;
            colorround.fillAmount = 0f;
            gameObject.SetActive(false);
            Debug.Log("555555555555555555");
        }
    }
    public void PurchaseUnlimitedLives()
    {
        // Passes item 4 to AdManager's purchase call. No AdManager null check is done here, unlike
        // the other ad calls.
        AdManager.instance.BuyItem(4, false, null);
    }
    void OnDisable()
    {
    }
}
