/*
 * Switches a junction between two track objects so that exactly one is active: SetJuntctionNow
 * shows Settrack, and ResetJunctionNow shows Othertrack.
 */
using UnityEngine;

public class CheckJunction : MonoBehaviour
{
    public GameObject Settrack, Othertrack;

    public void SetJuntctionNow()
    {
        Settrack.SetActive(true);
        Othertrack.SetActive(false);
    }

    public void ResetJunctionNow()
    {
        Settrack.SetActive(false);
        Othertrack.SetActive(true);
    }
}
