// Stand-in for the HFTDialog message box: no window here, it prints the title and the message
// through Debug.Log, then calls the confirm action as the OK button would.
using System;
using UnityEngine;

public class HFTDialog : MonoBehaviour
{
    public static void MessageBox(string title, string msg, Action okAction)
    {
        Debug.Log("[" + title + "] " + msg);
        if (okAction != null) okAction();
    }
}
