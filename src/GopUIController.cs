/*
 * Keeps one open window per EnumUIWindow in a static dictionary: OpenWindow stores and initializes
 * it, and DestroyWindow destroys its GameObject and drops the entry, throwing for a type not open.
 */
using System.Collections.Generic;
using UnityEngine;

public enum EnumUIWindow
{
	movie_uiwindow,
}

public class GopUIController
{
	/// <summary>
	/// 開著的視窗
	/// </summary>
	static Dictionary<EnumUIWindow, GopUIWindowRoot> openWindows = new Dictionary<EnumUIWindow, GopUIWindowRoot>();

	public static void OpenWindow(EnumUIWindow type, GopUIWindowRoot window)
	{
		openWindows[type] = window;
		window.InitWindow(true);
	}

	public static void DestroyWindow(EnumUIWindow type)
	{
		Object.Destroy(openWindows[type].gameObject);
		openWindows.Remove(type);
	}
}
