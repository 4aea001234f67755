// Stand-ins for the small native plug-ins: the two-button dialog (DialogManager), the share sheet
// (SPShareUtility) and the Android +1 button (AN_PlusButton). They print what they are handed and
// keep what they need; the host answers the dialog. DG.Tweening and Anima2D are only named in
// using lines, so each namespace holds one marker type.
using System;
using UnityEngine;

public class DialogManager
{
    public static DialogManager Instance { get; } = new DialogManager();
    Action<bool> pending;

    public bool IsOpen => pending != null;

    public void SetLabel(string yes, string no, string close) =>
        Engine.Print($"dialog labels: {yes} / {no} / {close}");

    public void ShowSelectDialog(string message, Action<bool> callback)
    {
        Engine.Print("dialog: " + message.Replace("\n", " "));
        pending = callback;
    }

    /// <summary>The player's answer; false when no dialog is open.</summary>
    public bool Answer(bool yes)
    {
        if (pending == null) return false;
        var callback = pending;
        pending = null;
        callback(yes);
        return true;
    }

    internal void Clear() => pending = null;
}

public static class SPShareUtility
{
    public static void TwitterShare(string text, Texture2D image) =>
        Engine.Print($"share (Twitter): {text.Replace("\n", " / ")} [image {image.width}x{image.height}]");

    public static void ShareMedia(string caption, string text, Texture2D image) =>
        Engine.Print($"share (sheet) {caption}: {text.Replace("\n", " / ")} [image {image.width}x{image.height}]");
}

public class AN_PlusButton
{
    public void Show() => Engine.Print("plus button shown");

    public void Hide() => Engine.Print("plus button hidden");
}

namespace DG.Tweening
{
    /// <summary>Marker: the scripts only name this namespace.</summary>
    public static class NamespaceMarker { }
}

namespace Anima2D
{
    /// <summary>Marker: the scripts only name this namespace.</summary>
    public static class NamespaceMarker { }
}
