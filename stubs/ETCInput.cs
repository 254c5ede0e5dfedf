// Stand-in for Easy Touch Controls' ETCInput (a Unity asset store package): the touch buttons and
// axes that the tutorials read. The host touches a button for one frame and holds an axis.
using System.Collections.Generic;
using UnityEngine;

public static class ETCInput
{
    internal static readonly HashSet<string> stisknute = new HashSet<string>();
    static readonly Dictionary<string, float> osy = new Dictionary<string, float>();

    public static bool GetButtonDown(string buttonName) => stisknute.Contains(buttonName);
    public static float GetAxis(string axisName) => osy.GetValueOrDefault(axisName);

    public static void Touch(string buttonName)
    {
        stisknute.Add(buttonName);
        Host.Frame();
    }

    public static void Hold(string axisName, float value) => osy[axisName] = value;
}
