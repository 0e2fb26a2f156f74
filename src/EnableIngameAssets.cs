using UnityEngine;

public class EnableIngameAssets : MonoBehaviour
{
    [SerializeField]
    GameObject[] objs;

    void Awake()
    {
        // Runs in Awake so these objects are active before any Start on them runs.
        foreach (GameObject g in objs) {
            g.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
