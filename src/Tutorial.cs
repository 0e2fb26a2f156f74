/*
 * Sets up a tutorial level: Start fixes the destination, disables the six control colliders and
 * hides the swipe prompt, then shows that prompt two seconds later with camera orbit unrestricted.
 * Each Show method then reveals one more prompt and unlocks the control it teaches.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public Collider Pausebtn;
    public Collider Camerabtn, Horizontalcontrol, Verticalcontrol, Gearcontrol,Mapbutton;
    public TextMesh Swipetochangecameratext;
    public TextMesh Reversenow, Reversaccelaratetext, Forwardnowtext,Turntext,Deaccelnow;
    public static Tutorial Obj;
    public int Count;
    public Controlsdrag _Controlsdragobj;
    void Awake()
    {
        Obj = this;
    }

    void Start()
    {
        AllstationsContainer.TargetDestinationName = "BIHAR";
        Pausebtn.enabled = false;
        Camerabtn.enabled = false;
        Horizontalcontrol.enabled = false;
        Verticalcontrol.enabled = false;
        Gearcontrol.enabled = false;
        Mapbutton.enabled = false;
        Swipetochangecameratext.gameObject.SetActive(false);
        // Invoked by method name, so renaming ShowChangecameratext stops the call without any
        // compile error.
        Invoke("ShowChangecameratext", 2.0f);
      
    }
    void ShowChangecameratext()
    {
        if (Camfollow.Obj)
        {
            // Assumes the Camfollow object also carries a MouseOrbitImproved component.
            Camfollow.Obj.GetComponent<MouseOrbitImproved>().IsRestrictCamera = false;  
        }
        Swipetochangecameratext.gameObject.SetActive(true);
    }
    public void ShowReversenow()
    {
        // Both this and ShowForward re-enable the gear collider, so either prompt can come first.
        Gearcontrol.enabled = true;
        Reversenow.gameObject.SetActive(true);
    }
    public void ShowReversaccelarationnow()
    {
        Reversaccelaratetext.gameObject.SetActive(true);
        // The vertical collider is unlocked only together with the reverse-acceleration prompt.
        Verticalcontrol.enabled = true;
    }
    public void ShowForward()
    {
        Forwardnowtext.gameObject.SetActive(true);
        Gearcontrol.enabled = true;
    }
    void Update()
    {
    }
}
