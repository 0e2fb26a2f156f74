using UnityEngine;

public class Levelselction : MonoBehaviour
{
    // 1-based; level 1 until one is chosen.
    public static int Selectedlevlenumber = 1;
}
