/*
 * Holds the game's progress as static fields shared across scenes: a boolean flag for each surgery
 * step, plus the selected character, level and surgery numbers. Because the fields are static,
 * they keep their values across scene loads. The level selection screen calls resetAllVariables
 * first and then writes kneeSurgeryNo and CharacterNo from random picks in the range 0 to 2, so
 * this order matters.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {
    public static bool InjectionMoveToHand=false;
    public static bool InjectionHandleDrag=false;
    public static bool lightCollide = false;
    public static bool knifeCollide = false;
    public static bool CutShowComplete = false;
    public static bool ClampCollWithColl1 = false;
    public static bool ClampCollWithColl2 = false;
    public static bool lightCollideComplete = false;

    public static bool bone1Surgery = false;
    public static bool bone2Surgery = false;
    public static bool bone3Surgery = false;

    public static bool crack1Filled = false;
    public static bool crack2Filled = false;

    public static bool stitch1Complete = false;
    public static bool stitch2Complete = false;
    public static bool stitch3Complete = false;
    public static bool stitch4Complete = false;

    public static bool bandage1Complete = false;
    public static bool bandage2Complete = false;
    public static bool bandage3Complete = false;
    public static bool bandage4Complete = false;
    public static bool bandage5Complete = false;

    public static bool piece1OnTray = false;
    public static bool piece2OnTray = false;
    public static bool piece3OnTray = false;

    public static bool pimple1Remove = false;
    public static bool pimple2Remove = false;
    public static bool pimple3Remove = false;
    public static bool pimple4Remove = false;
    public static bool infection1Remove = false;
    public static bool infection2Remove = false;

    public static bool stappler1Done = false;
    public static bool stappler2Done = false;
    public static bool kneeClipAttach = false;
    public static bool xrayCollide = false;

    /// <summary>
    /// Starts at 1, but resetAllVariables sets it to 0. The level selection screen then overwrites
    /// it with Random.Range(0, 3), so from there it lies in 0 to 2.
    /// </summary>
    public static int CharacterNo = 1;    
    /// <summary>
    /// resetAllVariables does not touch this field, so it keeps its value across resets.
    /// </summary>
    public static int LevelNO=0;
    /// <summary>
    /// The level selection screen uses the same random value to index its popup array.
    /// </summary>
    public static int kneeSurgeryNo=0;

    void Start () {
	    
	}
	
	void Update () {
	
	}


    /// <summary>
    /// Sets every bool flag back to false and both kneeSurgeryNo and CharacterNo to 0, while
    /// LevelNO is left unchanged. Any flag added above must also be cleared here, or it carries
    /// into the next round.
    /// </summary>
    public static void resetAllVariables() {
            InjectionMoveToHand = false;
            InjectionHandleDrag = false;
            lightCollide = false;
            knifeCollide = false;
            CutShowComplete = false;
            ClampCollWithColl1 = false;
            ClampCollWithColl2 = false;
            lightCollideComplete = false;
            bone1Surgery = false;
            bone2Surgery = false;
            bone3Surgery = false;
            crack1Filled = false;
            crack2Filled = false;
            stitch1Complete = false;
            stitch2Complete = false;
            stitch3Complete = false;
            stitch4Complete = false;
            bandage1Complete = false;
            bandage2Complete = false;
            bandage3Complete = false;
            bandage4Complete = false;
            bandage5Complete = false;
            piece1OnTray = false;
            piece2OnTray = false;
            piece3OnTray = false;
            pimple1Remove = false;
            pimple2Remove = false;
            pimple3Remove = false;
            pimple4Remove = false;
            infection1Remove = false;
            infection2Remove = false;
            stappler1Done = false;
            stappler2Done = false;
            kneeClipAttach = false;
            xrayCollide = false;
            kneeSurgeryNo = 0;
            CharacterNo = 0;
}
}
