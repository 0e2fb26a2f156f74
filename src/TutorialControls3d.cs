/*
 * Runs the driving tutorial through UIcontrols and Engine. Start hides all five prompts and
 * disables the camera button and map collider. Each Show method then reveals one prompt: the
 * camera prompt re-enables the camera button, and the gear prompt disables it again and resets the
 * gear's vertical drag. The acceleration, turn and deceleration prompts switch the matching Engine
 * parts into tutorial mode.
 */
using UnityEngine;

public class TutorialControls3d : MonoBehaviour
{
    public static TutorialControls3d Obj;
    public GameObject Cameratext, Geartext, Acceltext, Turntext,Deacceltext;
    public int Count;
    public Collider Mapbutton;
    void Start()
    {
        // Obj is assigned in Start rather than Awake, so other scripts cannot rely on it during
        // their Awake.
        Obj = this;
        Count = 0;
        AllstationsContainer.TargetDestinationName = "BIHAR";
        Cameratext.SetActive(false);
        Geartext.SetActive(false);
        Acceltext.SetActive(false);
        Turntext.SetActive(false);
        Deacceltext.SetActive(false);
        // Start runs after every Awake, so UIcontrols.Obj is set when the level has one.
        if (UIcontrols.Obj)
        {
            UIcontrols.Obj.Camerabtn.enabled = false;
            UIcontrols.Obj.Mapbutton.GetComponent<Collider>().enabled = false;
        }
    }
    public void ShowCameraNow()
    {
        Cameratext.SetActive(true);
        if (UIcontrols.Obj)
        {
            UIcontrols.Obj.Camerabtn.enabled = true;
        }
    }
    public void ShowGerarNow()
    {
        // Engine.Obj and its gear, acceleration and turn objects must exist before these methods
        // run, since they are used without checks.
        Engine.Obj._Gearobj.ResetVerticalDrag();
        Geartext.SetActive(true);
        if (UIcontrols.Obj)
        {
            UIcontrols.Obj.Camerabtn.enabled = false;
        }
    }
    public void ShowAccelnow()
    {
        Engine.Obj._Accelarationobj.IsTutorial = true;
        Acceltext.SetActive(true);
    }
    public void ShowTurnnow()
    {
        Engine.Obj._Turnobj.IsTutorial = true;
        Turntext.SetActive(true);
    }
    public void Deaccelnow()
    {
        // Sets the same acceleration tutorial flag as ShowAccelnow. Only the prompt text differs.
        Engine.Obj._Accelarationobj.IsTutorial = true;
        Deacceltext.SetActive(true);
    }
}
