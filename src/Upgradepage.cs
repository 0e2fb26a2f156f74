using UnityEngine;

public class Upgradepage : MonoBehaviour
{
    // PlayerPrefs keys of the saved progress.
    public static string AlltrainsStatus = "AlltrainsStatus";
    public static string Totallevelsunlocked = "Totallevelsunlocked";
    public static string TotalCash = "TotalCash";
}
