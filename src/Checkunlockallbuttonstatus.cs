using UnityEngine;
using UnityEngine.UI;

public class Checkunlockallbuttonstatus : MonoBehaviour
{
    public Buytype _buytyepe;

    // Called when object is enabled
	void OnEnable()
    {
        CheckStats();
    }

    /// <summary>
    /// Checks the stats of Levels or Trains if they are unlocked or not
    /// </summary>
	public void CheckStats()
    {
        if (_buytyepe == Buytype.Trains)
        {
            //  Checks train Unlockstatus in Playerprefs, if 15 trains are unlocked, that means every train is unlocked
            //  so disables the unlock all button for trains


            int count = 0;
            // Each character of the saved string is one train's flag; only '1' counts as unlocked.
            // A missing key reads as empty, giving a count of 0 so the button stays visible.
            char[] s = PlayerPrefs.GetString(Upgradepage.AlltrainsStatus).ToCharArray();

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '1')
                {
                    count++;
                }
            }

            // 15 is the full train count, so ">=" also hides the button if extra '1' flags are
            // stored.
            if (count >= 15)
            {
                gameObject.SetActive(false);
            }
        }

        if (_buytyepe == Buytype.Levels)
        {
            //  Checks every level in the game world, to check is all levels unlocked , if unlocked disables the unlockall button for levels

            int count = 0;

            // Same layout as the train string: one '1' per unlocked level.
            char[] s = PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked).ToCharArray();

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '1')
                {
                    count++;
                }
            }

            // 27 is the full level count; hiding happens only when enabled or when CheckStats is
            // called again.
            if (count >= 27)
            {
                gameObject.SetActive(false);
            }

        }

        if (_buytyepe == Buytype.Noads)
        {
        }
    }

    public enum Buytype
    {
        Levels   ,
        Trains,
        Noads
        
    }

    public void PurchaseItem(int Number)
    {
        AdManager.instance.BuyItem(Number, false, null);
    }
    
}
