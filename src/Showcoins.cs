/*
 * Shows the saved total cash in a text field, refreshing on every enable and whenever Shownow is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Showcoins : MonoBehaviour {
    public Text _Currettext;
    public static Showcoins Obj;
    void Awake()
    {
        Obj = this;
    }
    void OnEnable()
    {
        Shownow();
    }
    public void Shownow()
    {
        // GetInt returns 0 when the key under Upgradepage.TotalCash has not been saved yet.
        _Currettext.text = string.Empty + PlayerPrefs.GetInt(Upgradepage.TotalCash);
    }
}
