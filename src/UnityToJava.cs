/*
 * Bridges Unity to Android Java: UnityCallJava calls a static method by name on the
 * "com.out.PJ.OutActivity" class, logging and swallowing any exception, and the ad helpers all go
 * through it. showAd keeps a static counter across calls to choose which Java method to invoke.
 * MakeToast shows a long toast through Unity's current activity.
 */
using UnityEngine;
using System;


public class UnityToJava
{
	/// <summary>
	/// Created on the first UnityCallJava call and reused for every later call.
	/// </summary>
	private static AndroidJavaClass androidJavaClass;
	private static AndroidJavaObject androidJavaObject;

	public static int playTimes = 0;
	public static bool isShowInter = false;

	public static void UnityCallJava(string methodName, params object[] args)
	{
		try
		{
			if (androidJavaClass == null)
			{
				androidJavaClass = new AndroidJavaClass("com.out.PJ.OutActivity");
			}

			androidJavaClass.CallStatic(methodName, args);

		}
		catch (Exception e)
		{
			Debug.Log("UnityCallJava Exception.............." + e.Message);
		}

	}

	public static void showInterAd(string str)
	{
		Debug.Log("system.out " + str + " showInterAd.................");
		UnityCallJava("showInterstitialAd", "");
	}

	public static void showVideoAd(string str)
	{
		Debug.Log("system.out " + str + " showVideoAd.................");
		UnityCallJava("showVideoAd", str);
	}


	public static void log(string str)
	{
		Debug.Log("system.out " + str + " .................");
	}

	public static void showAd(string str)
	{
		playTimes++;
		isShowInter = true;
		// Every fourth call (4, 8, …) invokes "showInterAd" and clears isShowInter. Other even
		// calls (2, 6, …) invoke "showVideoAd", since the flag was just set true. Odd calls do
		// nothing.
		if (playTimes % 4 == 0) //大于4次每隔4次
		{
			Debug.Log("system.out " + str + " showVideoAd................." + playTimes);
			isShowInter = false;
			UnityCallJava ("showInterAd", null);
		}
		else if (playTimes % 2 == 0 && isShowInter) // 大于2次 每隔2次
		{
			Debug.Log("system.out " + str + " showInterAd................." + playTimes);
			UnityCallJava ("showVideoAd", null);
		}
	}

	public static void MakeToast(string info)
	{
		//创建对象

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		// Android widgets must be touched on the UI thread, so the toast is built inside a
		// runnable posted there.
		jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		{

			//调用Toast.makeText()方法，注意传进去的参数
			Toast.CallStatic<AndroidJavaObject>("makeText", jo, info, Toast.GetStatic<int>("LENGTH_LONG")).Call("show");

		}
		));
	}
}
