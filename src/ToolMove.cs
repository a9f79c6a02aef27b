/*
 * Lets the player drag a tool with the mouse unless its tag is "NotMove". Picking up ChipStickTray
 * or WaxMachineTray hides the Image on the object named ArrowHint. Releasing either tray shows
 * that Image again and snaps the tray back to a fixed position. Other tools stay where they are
 * dropped.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Script Controlling the Movement of Draggable Tools.
/// </summary>

public class ToolMove : MonoBehaviour
{
    void Start()
    {
    }

    void OnMouseDown()
    {
        if (transform.gameObject.tag != "NotMove")
        {
            if (transform.gameObject.name == "ChipStickTray")
            {
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            }
            else if (transform.gameObject.name == "WaxMachineTray")
            {
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            }
        }
    }

    void OnMouseDrag()
    {
        if (transform.gameObject.tag != "NotMove")
        {
            // The cursor is converted to world space 10 units in front of the main camera, so the
            // tool follows the mouse on that plane.
            transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
        }
    }

    void OnMouseUp()
    {

        if (transform.gameObject.tag != "NotMove")
        {
            if (transform.gameObject.name == "ChipStickTray")
            {
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = true;
                // A Vector2 becomes a Vector3 with z set to 0, so the tray also leaves the drag
                // depth.
                transform.position = new Vector2(0, -112);
            }
            else if (transform.gameObject.name == "WaxMachineTray")
            {

                transform.position = new Vector2(0, -136);
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = true;
            }
        }
    }

    void Update()
    {

    }
}
