using System;
using System.Collections.Generic;

/// <summary>
/// The player's state from the game server, one value per type (a model or an array of models).
/// </summary>
public static class SMManager
{
	static readonly Dictionary<Type, object> values = new Dictionary<Type, object>();

	/// <summary>The value kept for T, or default(T) when there is none.</summary>
	public static T Get<T>()
	{
		object value;
		return values.TryGetValue(typeof(T), out value) ? (T)value : default(T);
	}

	public static void Change<T>(T value)
	{
		values[typeof(T)] = value;
	}
}
