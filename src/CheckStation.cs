/*
 * Turns a station's collider on; nothing here turns it off again.
 */
using UnityEngine;

public class CheckStation : MonoBehaviour
{
    public Collider Stationcollider;

    public void EnableColliderobj()
    {
        Stationcollider.enabled = true;
    }
}
