/*
 * Marker that hides its own renderer and, when CheckTracksStatusNow is called, sets or resets
 * every linked CheckJunction, depending on the chosen status.
 */
using UnityEngine;

public class SetTrackStatus : MonoBehaviour
{
    public enum Trackstatus
    {
        Set,Reset
    }

    public Trackstatus _trackstatus;
    public CheckJunction[] CheckJunctionstatusObjs;
    void Start()
    {
        // The marker stays invisible during play. Objects without a Renderer are left alone.
        if (GetComponent<Renderer>())
            GetComponent<Renderer>().enabled = false;
    }
    
    /// <summary>
    /// Calls SetJuntctionNow on each linked junction in array order.
    /// </summary>
    public void SetTracksnow()
    {
       
        if (CheckJunctionstatusObjs.Length > 0)
        {
            for(int i=0;i<CheckJunctionstatusObjs.Length;i++)
            {
                CheckJunctionstatusObjs[i].SetJuntctionNow();
            }
        }
    }
    public void ResetTracksNow()
    {
      
        if (CheckJunctionstatusObjs.Length > 0)
        {
            for (int i = 0; i < CheckJunctionstatusObjs.Length; i++)
            {
                CheckJunctionstatusObjs[i].ResetJunctionNow();
            }
        }
    }
    /// <summary>
    /// Trackstatus has only two values, so exactly one of these branches runs on each call.
    /// </summary>
    public void CheckTracksStatusNow()
    {
        if(_trackstatus==Trackstatus.Set)
        {
            SetTracksnow();
        }
        if(_trackstatus == Trackstatus.Reset)
        {
            ResetTracksNow();
        }
    }
}
