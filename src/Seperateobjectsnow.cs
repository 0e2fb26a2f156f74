/*
 * At start, creates an empty object at this object's position, named after it with "Mesh"
 * appended, and collects the meshes of its MeshFilters into a list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Seperateobjectsnow : MonoBehaviour
{
    public GameObject Parentobj;
    public List<Mesh> Allmeshfilters;
    void Start()
    {
        Parentobj = new GameObject();
        Parentobj.transform.position = transform.position;
        // GetComponentsInChildren also returns a MeshFilter on this object itself and, by default,
        // skips inactive children.
        MeshFilter[] all = GetComponentsInChildren<MeshFilter>();
        for (int i = 0; i < all.Length; i++)
        {
            Allmeshfilters.Add(all[i].mesh);
        }
        Parentobj.transform.name = name + "Mesh";
    }
    void Update()
    {
    }
}
