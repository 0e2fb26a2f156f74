/*
 * Deactivates its object Timetodisable seconds after each time it is enabled.
 */
using UnityEngine;

public class Disableit : MonoBehaviour {
    public int Timetodisable = 2;

    void OnEnable()
    {
        // Dropping any pending call means re-enabling restarts the countdown.
        CancelInvoke("Disableitnow");
        Invoke("Disableitnow", Timetodisable);
    }

    void Disableitnow()
    {
        gameObject.SetActive(false);
    }

}
