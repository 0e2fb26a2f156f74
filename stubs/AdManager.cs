// Stand-in for the game's AdManager, which talks to ad networks and the app store: neither is
// reached here. It has no video to show and answers every purchase unpaid.
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static AdManager instance;
    // What the missing reward video answers: false unless a scene or a test sets it.
    public bool RewardVideoResult;

    public enum PageType
    {
        PreLF
    }

    public delegate void RewardVideoCallback(bool result);

    void Awake()
    {
        instance = this;
    }

    public void RunActions(PageType page, int level, int value)
    {
        Debug.Log("AdManager stand-in: ad actions for " + page + " at level " + level);
    }

    public void ShowRewardVideoWithCallback(RewardVideoCallback callback)
    {
        callback(RewardVideoResult);
    }

    public void BuyItem(int item, bool consumable, RewardVideoCallback callback)
    {
        Debug.Log("AdManager stand-in: item " + item + " not bought (unpaid)");
        if (callback != null)
        {
            callback(false);
        }
    }
}
