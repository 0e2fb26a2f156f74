/*
 * Keeps its position from Awake as the save point, which ResetEngineAtSavepoint restores. Awake
 * also registers the instance in the static Obj.
 */
using UnityEngine;

public class Engine : MonoBehaviour
{
    public static Engine Obj;
    public Rigidbody[] _Enginebodies;
    public bool IsEngingIdle;
    public Controlsdrag _Gearobj, _Accelarationobj, _Turnobj;
    Vector3 Savepoint;

    void Awake()
    {
        Obj = this;
        // This is read once, so later moves never change the save point.
        Savepoint = transform.position;
    }

    public void ResetEngineAtSavepoint()
    {
        transform.position = Savepoint;
    }
}
