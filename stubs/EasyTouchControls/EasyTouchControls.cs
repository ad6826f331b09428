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
}

public class ETCInput
{
    static readonly List<ETCDPad> controls = new List<ETCDPad>();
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
