/*
 * Builds the movie window by hand under a new UI Root, opens it, runs one Update, presses skip
 * while advancing the stub clock, and prints what is left. It then exposes CSTools to Lua and
 * calls them from a script.
 */
using System;
using CSTool;
using LuaRegister;
using NLua;
using UnityEngine;

public class Example
{
	/// <summary>
	/// 扮演 Unity：照 prefab 在 UI Root 下建出視窗
	/// </summary>
	public static GopMovieWindowHandle BuildWindow()
	{
		GameObject window = new GameObject("movie_uiwindow");
		window.transform.parent = new GameObject("UI Root").transform;
		// The order fixes the child indices used below and in the tests: 0 controller, 1 plane, 2
		// skip_btn.
		foreach (string childname in new[] { "controller", "plane", "skip_btn" })
		{
			new GameObject(childname).transform.parent = window.transform;
		}
		window.transform.GetChild(0).gameObject.AddComponent<MMT.MobileMovieTexture>();
		window.transform.GetChild(2).gameObject.AddComponent<UISprite>();
		return window.AddComponent<GopMovieWindowHandle>();
	}

	static void Main()
	{
		GopMovieWindowHandle window = BuildWindow();
		Transform root = window.transform.parent;
		Transform skip = window.transform.GetChild(2);
		GopUIController.OpenWindow(EnumUIWindow.movie_uiwindow, window);
		window.Update();
		MonoBehaviour.Tick(1);
		window.OnHandleUIObject(skip.gameObject);
		// The tests see the window detached from UI Root two clock seconds after a skip, so this
		// Tick lets the printed count show that.
		MonoBehaviour.Tick(2);
		Console.WriteLine("windows under UI Root: " + root.GetChildCount() + ", FIRST_PLAY: " + Protocol.Configuration.fields[Protocol.ConfigurationNameType.FIRST_PLAY]);

		using Lua lua = new Lua();
		CSFunctionAttribute.Register(lua, typeof(CSTools));
		lua["window"] = window.transform;
		object[] results = lua.DoString("Fib(6) SetSprite(window, 'skip_on') return GetTrans2(window, 'plane').name, TestAddName(window, window:GetChild(0))");
		Console.WriteLine("Lua: " + string.Join(", ", results) + ", " + skip.GetComponent<UISprite>().spriteName);
	}
}
