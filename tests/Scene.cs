using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh device (no PlayerPrefs, signed out) with the example host, and what it printed.
/// </summary>
public class Scene
{
    public readonly Host host = new Host();
    readonly StringWriter output = new StringWriter();

    public Scene()
    {
        PlayerPrefs.saved.Clear();
        GPGSUnityPlugin.SignOut();
        AppStore.answerPaid = false;
        Console.SetOut(output);
    }

    public string Printed
    {
        get { return output.ToString(); }
    }

    public GUIscript Menu
    {
        get { return GameObject.loaded[0].GetComponent<GUIscript>(); }
    }

    public Scene Load(string scene, params string[] commands)
    {
        host.Load(scene);
        return Run(commands);
    }

    /// <summary>
    /// Loads the menu and goes through Play into the garage.
    /// </summary>
    public Scene Garage()
    {
        return Load("menu", "wait 0.5").Click("Play").Run("wait 0.1");
    }

    public Scene Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            host.Run(command);
        }
        return this;
    }

    /// <summary>
    /// Whether the last frame drew a control with this text or style name.
    /// </summary>
    public bool Shows(string label)
    {
        return GUI.drawn.Any(c => c.text == label || c.style?.name == label);
    }

    /// <summary>
    /// Clicks the middle of the last control drawn in the last frame with this text or style name,
    /// then lets one frame pass, as a person looks before the next click.
    /// </summary>
    public Scene Click(string label)
    {
        Rect r = GUI.drawn.Last(c => c.text == label || c.style?.name == label).rect;
        return Run("click " + (r.x + r.width / 2) + " " + (r.y + r.height / 2), "wait " + Host.Step);
    }
}
