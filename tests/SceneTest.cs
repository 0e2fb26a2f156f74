using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene, the clock and the prefs are the engine's and shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with what the scripts log kept in Log.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter Log = new StringWriter();

    protected SceneTest()
    {
        PlayLoop.Clear();
        Console.SetOut(Log);
    }
}
