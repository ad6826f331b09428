// Stand-in for the Easy Touch Controls plug-in: not the plug-in, only the members this project
// calls, written from its callers. A d-pad holds the direction the player's touch presses, and
// ETCInput reads it from the registered d-pads.
using System.Collections.Generic;
using UnityEngine;

public class ETCSingleton<T> where T : new()
{
    static T single;

    public static T instance
    {
        get
        {
            if (single == null)
            {
                single = new T();
            }
            return single;
        }
    }
}

public class ETCDPad : MonoBehaviour
{
    public string horizontalAxisName = "Horizontal";
    public string verticalAxisName = "Vertical";

    // -1, 0 or 1: left or right held, and down or up held.
    public int horizontal;
    public int vertical;

    // What the pad moves while it is registered, as the plug-in's direct action does: up is -x,
    // down +x, left -z, right +z, at each axis' sensitivity in units a second.
    public Transform directTransform;

    void Update()
    {
        if (directTransform == null || !ETCInput.controls.Contains(this))
        {
            return;
        }
        Vector3 move = new Vector3(-vertical * ETCInput.Sensitivity(verticalAxisName), 0, horizontal * ETCInput.Sensitivity(horizontalAxisName)) * Time.deltaTime;
        CharacterController controller = directTransform.GetComponent<CharacterController>();
        if (controller != null)
        {
            controller.Move(move);
        }
        else
        {
            directTransform.position = directTransform.position + move;
        }
    }
}

public class ETCInput
{
    internal static readonly List<ETCDPad> controls = new List<ETCDPad>();
    static readonly Dictionary<string, float> sensitivities = new Dictionary<string, float>();

    // A null control, as GetComponentInChildren gives for an inactive joystick, is ignored.
    public void RegisterControl(ETCDPad control)
    {
        if (control != null && !controls.Contains(control))
        {
            controls.Add(control);
        }
    }

    public void UnRegisterControl(ETCDPad control)
    {
        if (control != null)
        {
            controls.Remove(control);
        }
    }

    public static void SetAxisSensitivity(string axisName, float sensitivity)
    {
        sensitivities[axisName] = sensitivity;
    }

    internal static float Sensitivity(string axisName)
    {
        return sensitivities.TryGetValue(axisName, out float sensitivity) ? sensitivity : 1f;
    }

    public static bool GetAxisPressedUp(string axisName)
    {
        return Held(axisName, false, 1);
    }

    public static bool GetAxisPressedDown(string axisName)
    {
        return Held(axisName, false, -1);
    }

    public static bool GetAxisPressedLeft(string axisName)
    {
        return Held(axisName, true, -1);
    }

    public static bool GetAxisPressedRight(string axisName)
    {
        return Held(axisName, true, 1);
    }

    static bool Held(string axisName, bool horizontal, int direction)
    {
        foreach (ETCDPad control in controls)
        {
            if (!control)
            {
                continue;
            }
            if (horizontal && control.horizontalAxisName == axisName && control.horizontal == direction)
            {
                return true;
            }
            if (!horizontal && control.verticalAxisName == axisName && control.vertical == direction)
            {
                return true;
            }
        }
        return false;
    }
}
