/*
 * Holds game state in static fields, so every script reads and writes the same values without
 * holding a reference, and those values outlive any one object or scene load. resetAllVariables
 * sets most alpha, counter and flag fields back to their starting values, and values written
 * earlier stay until it runs.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{
    public static bool knifeBool;

    /// <summary>
    /// CottonAlpha starts at 0 while most other alphas start at 1.
    /// </summary>
    public static float CottonAlpha = 0f;
    public static float SprayAlpha = 1f;
    public static float TissueAlpha = 1f;
    public static float TissueAlpha2 = 1f;
    public static float MarkerMarkAlpha = 1f;
    public static float LazerInjuryAlpha = 1f;
    public static float LipsInjectionAlpha = 1f;
    public static float LazerEyesInjuryAlpha = 0f;
    /// <summary>
    /// CharacterSelect starts at 3 and SurgeryNumber at 1, and resetAllVariables changes neither of
    /// them.
    /// </summary>
    public static int CharacterSelect = 3;
    public static int SurgeryNumber = 1;

    public static float BleechPasteAlpha = 0f;
    public static float WaterDropsAlpha = 0f;

    public static string[] namesArray = new string[] { "", "", "" };

    public static bool InjectionFillingReady;
    public static bool dropperCollide;
    public static bool StitchDone;

    public static int StitchCount;
    public static int ChipStickCount;
    public static int WaxCount;

    public static int randomBodyPart;
    public static bool MarkerDragStart;
    public static bool LazerDragStart;

    public static bool DragForward;
    public static bool DragBack;

    public static int ScissorCutCount;
    public static bool EyeBlinkStop;
    public static bool GamePlayComplete;
    public static bool GelSpreadVariable;
    public static bool GelSpreadVariableCheek;

    /// <summary>
    /// Each value assigned here matches that field's initializer. It leaves CharacterSelect,
    /// SurgeryNumber, namesArray and randomBodyPart unchanged, so those carry over across calls.
    /// </summary>
    public static void resetAllVariables()
    {
        CottonAlpha = 0f;
        SprayAlpha = 1f;
        TissueAlpha = 1f;
        TissueAlpha2 = 1f;
        LazerInjuryAlpha = 1f;
        LipsInjectionAlpha = 1f;
        LazerEyesInjuryAlpha = 0f;
        BleechPasteAlpha = 0f;
        WaterDropsAlpha = 0f;
        StitchCount = 0;
        ChipStickCount = 0;
        WaxCount = 0;
        ScissorCutCount = 0;
        knifeBool = false;
        InjectionFillingReady = false;
        dropperCollide = false;
        StitchDone = false;
        MarkerDragStart = false;
        LazerDragStart = false;
        DragForward = false;
        DragBack = false;
        EyeBlinkStop = false;
        GamePlayComplete = false;
        MarkerMarkAlpha = 1f;
        GelSpreadVariable = false;
        GelSpreadVariableCheek = false;
    }

}
