/*
 * Every static method has an empty body, so each call returns at once without using its arguments,
 * and no call order matters.
 */
using System;
using UnityEngine;
using Ionic.Zlib;

public class GrowthPushIOS
{
	public static void Initialize(int applicationID, string secret, GrowthPush.Environment environment, bool debug)
	{
	}
	
	public static void TrackEvent(string name, string val)
	{
	}
	
	public static void SetTag(string name, string val)
	{
	}
	
	public static void SetDeviceTags()
	{
	}
	
	public static void ClearBadge()
	{
	}
}
