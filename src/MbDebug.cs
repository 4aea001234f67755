/*
 * Keeps the last ten log messages, each prefixed with a running count, and draws them in white at
 * the top left every GUI pass; Log also forwards the plain message to Debug.Log.
 */
using UnityEngine;
using System.Collections.Generic;

public class MbDebug : MonoBehaviour {

    public static string mbdebugscriptlineStr;
    public static int mbdebugscriptLineCnt = 0;

    static List<string> logMsg = new List<string>();

    void Start()
    {
    }

    void Update()
    {
    }

    public static void Log(string massageString)
    {
        mbdebugscriptlineStr = mbdebugscriptLineCnt.ToString();
        // Pads the count to six digits, e.g. 42 gives 000042.
        logSave(mbdebugscriptlineStr.PadLeft(6, '0') + ": " + massageString);
        Debug.Log(massageString);
        mbdebugscriptLineCnt++;
    }

    public static void logSave(string msg)
    {
        logMsg.Add(msg);
        // Drops the oldest entry once an add pushes the list past ten.
        if (logMsg.Count > 10)
        {
            logMsg.RemoveAt(0);
        }
    }

    void OnGUI()
    {
        Rect area = new Rect(10, 10, Screen.width, Screen.height);

        GUIStyle style = new GUIStyle();
        style.fontSize = 18;
        style.fontStyle = FontStyle.Normal;
        style.normal.textColor = Color.white;

        string s = string.Empty;
        foreach (string line in logMsg)
        {
            s += line + System.Environment.NewLine;
        }
        GUI.Label(area, s, style);
    }
}
