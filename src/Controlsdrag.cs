/*
 * Holds a control's tutorial flag and its vertical drag, which ResetVerticalDrag sets back to
 * zero.
 */
using UnityEngine;

public class Controlsdrag : MonoBehaviour
{
    public bool IsTutorial;
    public float Verticaldrag;

    public void ResetVerticalDrag()
    {
        Verticaldrag = 0f;
    }
}
