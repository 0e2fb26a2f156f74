/*
 * A static destination name that every script in the program shares.
 */
using UnityEngine;

public class AllstationsContainer : MonoBehaviour
{
    public static string TargetDestinationName;
}
