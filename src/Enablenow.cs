/*
 * Turns Enableobj on and off together with this component's own enabled state.
 */
using UnityEngine;

public class Enablenow : MonoBehaviour {
public GameObject Enableobj;
	void OnEnable()
	{
	Enableobj.SetActive(true);
	}

	void OnDisable()
	{
		Enableobj.SetActive(false);
	}
}
