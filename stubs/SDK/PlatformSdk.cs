// Stand-in for the phone platform SDK (feedback, comment, more games, channel, text editor): records what it is
// asked; the text editor answers, by message to the object that asked, with the text the user types (TypeText).
using System.Collections.Generic;
using UnityEngine;

public static class PlatformSdk
{
    public static readonly List<string> Calls = new List<string>();
    public static string Channel = "default";
    private static string editorObject;
    private static string editorMethod;

    public static void Call(string what)
    {
        Calls.Add(what);
    }

    public static void ShowTextEditor(int type, string objectName, string method)
    {
        Calls.Add("textEditor " + type);
        editorObject = objectName;
        editorMethod = method;
    }

    public static void TypeText(string text)
    {
        GameObject receiver = null == editorObject ? null : GameObject.Find(editorObject);
        editorObject = null;
        if (null != receiver)
        {
            receiver.SendMessage(editorMethod, text);
        }
    }
}
