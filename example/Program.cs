// The host's part: the scene's canvas and the SDKManager object, then each argument played as one
// call: N or N=ID shows an ad, quit quits, NAME or NAME=TEXT is a callback from the Android side.
using UnityEngine;

new GameObject("Canvas").tag = "Canvas";
new GameObject("GameObject").AddComponent<SDKManager>();
foreach (string arg in args)
{
    string[] parts = arg.Split('=', 2);
    if (ushort.TryParse(parts[0], out ushort type))
    {
        if (parts.Length > 1)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(type, int.Parse(parts[1]));
        }
        else
        {
            SDKManager.GetInstance().AdShowRequest_Unity(type);
        }
    }
    else if (arg == "quit")
    {
        SDKManager.GetInstance().Quit_Unity();
    }
    else
    {
        GameObject.Find("SDKManager").SendMessage(parts[0], parts.Length > 1 ? parts[1] : "");
    }
}
