/*
 * Static crash and skipped-station flags and a finish-point object, shared by all scripts.
 */
using UnityEngine;

public class CheckTrigger : MonoBehaviour
{
    public static bool IsCrashed, IsStationSkipped;
    public static GameObject Finishpointobj;
}
