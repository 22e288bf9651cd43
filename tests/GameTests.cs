/*
 * Three xUnit tests drive the movie window through opening, skip or finish, and delayed cleanup,
 * and call CSTools from Lua. The stub clock, open windows, music and configuration are static and
 * shared, so each test builds its own window.
 */
using System.IO;
using CSTool;
using LuaRegister;
using MMT;
using NLua;
using Protocol;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void OpeningPlaysAndSkipCleansUp()
	{
		GopMovieWindowHandle window = Example.BuildWindow();
		Transform root = window.transform.parent;
		Transform plane = window.transform.GetChild(1);
		MobileMovieTexture movie = window.transform.GetChild(0).GetComponent<MobileMovieTexture>();
		plane.localScale = new Vector3(1, 1, 9);
		// fields is static, so clearing it makes the final FIRST_PLAY check see only what this run
		// stored.
		Configuration.fields.Clear();
		GopUIController.OpenWindow(EnumUIWindow.movie_uiwindow, window);
		Assert.Equal(16, plane.localScale.x);
		Assert.True(movie.isPlaying && GopMovieWindowHandle.isPlayingCutscene);
		Assert.Equal(Enum_Music.movie_music, GopMusicControl.playingMusic);

		window.OnHandleUIObject(window.transform.GetChild(2).gameObject);
		Assert.False(movie.isPlaying || GopMovieWindowHandle.isPlayingCutscene);
		Assert.Null(GopMusicControl.playingMusic);
		// One second after the skip the window is still under UI Root; after the second it is
		// detached and its movie materials have their textures removed.
		MonoBehaviour.Tick(1);
		Assert.Equal(1, root.GetChildCount());
		MonoBehaviour.Tick(1);
		Assert.Equal(0, root.GetChildCount());
		Assert.All(movie.Texture, material => Assert.True(material.texturesRemoved));
		Assert.Equal("false", Configuration.fields[ConfigurationNameType.FIRST_PLAY].ToString());
	}

	[Fact]
	public void MovieEndCleansUpAndPlaneFollowsScreen()
	{
		GopMovieWindowHandle window = Example.BuildWindow();
		Transform root = window.transform.parent;
		GopUIController.OpenWindow(EnumUIWindow.movie_uiwindow, window);
		// Screen.width is static and shared, so it is changed only around this Update and then
		// restored; at 2160 the plane's x scale becomes 2.
		Screen.width = 2160;
		window.Update();
		Screen.width = 1920;
		Assert.Equal(2, window.GetTrans("plane").localScale.x);
		// Play scheduled Finish at the clock time then plus the default length of 5, so this Tick
		// reaches it whatever time earlier tests left.
		MonoBehaviour.Tick(5);
		Assert.False(GopMovieWindowHandle.isPlayingCutscene);
		MonoBehaviour.Tick(2);
		Assert.Equal(0, root.GetChildCount());
	}

	[Fact]
	public void ToolsCallableFromLua()
	{
		GopMovieWindowHandle window = Example.BuildWindow();
		Transform deep = new GameObject("plane").transform;
		deep.parent = window.transform.GetChild(0);
		using Lua lua = new Lua();
		CSFunctionAttribute.Register(lua, typeof(CSTools));
		lua["w"] = window.transform;
		object[] results = lua.DoString("SetSprite(w, 'on') return GetTrans2(w, 'plane'), TestAddName(w, w.parent), TestAddName(w, nil)");
		// TestAddName joins both names with an underscore and gives an empty string when the
		// second is nil.
		Assert.Equal(new object[] { deep, "movie_uiwindow_UI Root", "" }, results);
		Assert.Equal("on", CSTools.GetOneWidget<UISprite>(window.transform).spriteName);

		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		lua.DoString("Fib(6)");
		Assert.Equal("0 , 1\n1\n2\n3\n\n\n5\n\n\n", log.ToString());
	}
}
