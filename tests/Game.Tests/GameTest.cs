using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew through the host, and fails when a script threw on the way.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Host.Start();
    }

    protected static NGSceneManager Scenes
    {
        get { return Singleton<NGSceneManager>.GetInstance(); }
    }

    public virtual void Dispose()
    {
        Assert.Empty(Engine.Exceptions);
    }
}
