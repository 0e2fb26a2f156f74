using UnityEngine;

public class Controls3d1 : MonoBehaviour
{
    /// <summary>
    /// Obj and rot are not read yet.
    /// </summary>
    public GameObject Obj;
    float rot;
    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
    }
}
