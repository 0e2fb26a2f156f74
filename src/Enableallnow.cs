/*
 * On Awake, activates the selected level's object, then turns on obj entries one at a time. The
 * first comes 0.5 s after Awake and each next one 0.15 s later, in the order Piecenumbers lists
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

public class Enableallnow : MonoBehaviour {


	public List<GameObject> obj;
    int[] Piecenumbers=new int[]{73,75,66,67,44,49,57,31,40,21,23,37,16,6,17,18,53,14,15,9,11,12,19,20,10,22,7,24,25,5,27,28,29,30,4,32,33,34,35,36,8,38,39,26,41,42,43,1,45,46,47,48,2,50,51,52,13,54,55,56,3,58,59,60,61,62,63,64,65,68,69,70,71,72,74,77};
    int count;
    public GameObject[] LevelsObjects;
    public GameObject Rain;
    public GameObject Snow;
    public static Enableallnow Instanceobj;
    void Awake()
	{
        activelvlobjects();
        Debug.Log("Exists in awake enableall now...");
        Instanceobj = this;
        count = 0;
        Invoke("Enableall", 0.5f);
    }

	void Enableall()
	{
        if (count < Piecenumbers.Length)
            {
                // Piecenumbers values are 1-based, so the first entry, 73, activates obj[72]; the
                // largest value, 77, needs obj to hold at least 77 elements.
                obj[Piecenumbers[count]-1].SetActive(true);

                count++;
                Invoke("Enableall", 0.15f);
            }

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void activelvlobjects()
    {
        print(Levelselction.Selectedlevlenumber + "Levelselction.Selectedlevlenumber");
        // Selectedlevlenumber is 1-based, so level 1 activates LevelsObjects[0].
        LevelsObjects[Levelselction.Selectedlevlenumber - 1].SetActive(true);
    }
}
