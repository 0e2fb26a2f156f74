/*
 * Awake stores the instance in the static Obj, so the last one woken wins.
 */
using UnityEngine;

public class Camfollow : MonoBehaviour
{
    public static Camfollow Obj;
    public bool IsCameraEnable;

    void Awake()
    {
        Obj = this;
    }
}
