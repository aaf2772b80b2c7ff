using System;
using System.Reflection;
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

    /// <summary>A field or property of the object, whatever its access, as the screens keep them.</summary>
    protected static object Member(object target, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        for (var type = target as Type ?? target.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, flags);
            var property = type.GetProperty(name, flags);
            if (field != null || property != null)
            {
                var owner = target is Type ? null : target;
                return field != null ? field.GetValue(owner) : property.GetValue(owner);
            }
        }
        throw new MissingMemberException(name);
    }

    public virtual void Dispose()
    {
        Assert.Empty(Engine.Exceptions);
    }
}
