/*
 * Registers itself at Start, and turns itself off once InstantiateThemePieces holds 30 or more
 * pieces. It also hides each theme trigger whose number is already in that object's count list.
 */
using UnityEngine;

public class ThemeTriggerhandler : MonoBehaviour {
    public static ThemeTriggerhandler Obj;
    public GameObject[] AllthemeTriggers;
    // Use this for initialization
    void Start()
    {
        Obj = this;
        if(InstantiateThemePieces.Obj)
            if(InstantiateThemePieces.Obj._AllthemePieces.Count>=30)
        {
            // Deactivating does not end Start, so CheckThemeTriggers still runs afterwards.
            gameObject.SetActive(false);
        }
        CheckThemeTriggers();
    }
    public void CheckThemeTriggers()
    { 
        if(InstantiateThemePieces.Obj)
        {
            for (int i = 0; i < InstantiateThemePieces.Obj._Allthemecount.Count; i++)
            {
                for (int j = 0; j < AllthemeTriggers.Length; j++)
                {
                    // Drops the first two characters of the trigger's name and parses the rest, so
                    // a name like "ab12" yields 12. A remainder that is not an integer throws
                    // FormatException.
                    if (int.Parse(AllthemeTriggers[j].name.Substring(2)) == InstantiateThemePieces.Obj._Allthemecount[i])
                    {
                        AllthemeTriggers[j].SetActive(false);
                    }
                }

            }
        }
    }
}
