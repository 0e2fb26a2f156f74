/*
 * Registers itself in the static Obj at Awake and holds the theme pieces with their counts.
 */
using System.Collections.Generic;
using UnityEngine;

public class InstantiateThemePieces : MonoBehaviour
{
    public static InstantiateThemePieces Obj;
    public List<GameObject> _AllthemePieces;
    public List<int> _Allthemecount;

    void Awake()
    {
        Obj = this;
    }
}
