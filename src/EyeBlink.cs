using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Blinks the selected character's eyes in a treatment scene, as the character selection screen
/// does, until a tool sends StopEyeBlink to ControllerObject.
/// </summary>
public class EyeBlink : MonoBehaviour {

    void Start()
    {
        // The first blink comes after 1.5 s and then one every 2 s, each lasting 0.3 s.
        InvokeRepeating("eyeCloseAnimation", 1, 2);
    }

    public void eyeCloseAnimation()
    {
        StartCoroutine("EyesAnim");
    }

    IEnumerator EyesAnim()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Ends the blinking and any blink under way, leaving the eyes as the caller sets them.
    /// </summary>
    public void StopEyeBlink()
    {
        CancelInvoke("eyeCloseAnimation");
        StopCoroutine("EyesAnim");
    }
}
