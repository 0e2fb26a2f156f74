/*
 * Only a flag saying whether the orbit camera is restricted.
 */
using UnityEngine;

public class MouseOrbitImproved : MonoBehaviour
{
    public bool IsRestrictCamera;
}
