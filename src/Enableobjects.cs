/*
 * When enabled, activates Allobjs in array order: the first after Starttimedelay seconds, then one
 * more every Timedelay seconds.
 */
using UnityEngine;

public class Enableobjects : MonoBehaviour {

	public GameObject[] Allobjs;
	public int count=0;
	public float Timedelay=0.15f,Starttimedelay=0.5f;

    void OnEnable()
	{
		Invoke ("Enaleobjectnow", Starttimedelay);
	}

	void Enaleobjectnow()
	{

		if (count < Allobjs.Length) 
		{
            Allobjs[count].SetActive(true);
			count++;
			Invoke ("Enaleobjectnow",Timedelay);
		}

	}
}
