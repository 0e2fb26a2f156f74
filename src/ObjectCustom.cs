/*
 * Serializable settings pairing a target object with a transform property, a direction and a
 * multiplier.
 */
using System;
using UnityEngine;
[Serializable] public class ObjectCustom
{
    public GameObject MainObject;
    public TransformProperty transformPropery;
    /// <summary>
    /// The Range attribute only limits the Inspector slider for Multiply to -10..10; code can still
    /// assign any float.
    /// </summary>
    public Direction direction; [Range(-10,10)]
    public float Multiply;
}
