using UnityEngine;

public class GopMovieWindowHandle : GopUIWindowRoot
{
	MMT.MobileMovieTexture MovieTexture;
	Transform plane;
	delegate void VoidFunctionWithoutArg();

	VoidFunctionWithoutArg retEvent;

	/// <summary>
	/// 是否正在播放動畫
	/// </summary>
	public static bool isPlayingCutscene = false;

	/// <summary>
	/// 按跳過動畫的 flag
	/// </summary>
	public static bool isSkipMovie;

	/// <summary>
	/// 需要顯示opening的視窗
	/// </summary>
	string[] windows = new string[] { "controller", "plane" };

	public override void InitWindow(bool active, int depthCount = 0)
	{
		// Lookup and sizing run only on the first call, while WindowNeedTran is still empty. Later
		// calls only switch playback on or off.
		if (WindowNeedTran.Count <= 0)
		{
			NGUITools.SetActive(cur_tran, true);

			GetAllTrans(windows, ref WindowNeedTran);

			MovieTexture = GetTrans("controller").GetComponent<MMT.MobileMovieTexture>();
			plane = GetTrans("plane");
			Vector3 orig_size = plane.localScale;
			// Width is height times the screen aspect, so at 1920x1080 with z = 10 the x scale
			// becomes 10 * 1920 / 1080 = 17. Y is set to 0 because the plane only uses its x and z
			// scale.
			plane.localScale = new Vector3(orig_size.z * Screen.width / Screen.height, 0, orig_size.z);

			if (!active)
			{
				NGUITools.SetActive(cur_tran, false);
				return;
			}
		}

		if (active)
		{
			NGUITools.SetActive(cur_tran, true);
			isPlayingCutscene = true;
			MovieTexture.onFinished += OnFinished;
			MovieTexture.Play();
			GopMusicControl.PlayMainScreenSound(Enum_Music.movie_music);
		}
		else if (depthCount == 1)
		{
			// depthCount 1 sets isSkipMovie before closing, so other code can tell a skip from a
			// normal close.
			isSkipMovie = true;
			CloseWindow(false);
		}
		else
		{
			CloseWindow(false);
		}
	}

	void CloseWindow(bool immediately = true)
	{
		GopMusicControl.StopSound(Enum_Music.movie_music);
		MovieTexture.Stop();
		isPlayingCutscene = false;
		// Cleanup waits 2 seconds after playback stops before DestroySelf frees the textures and
		// closes the window.
		Invoke("DestroySelf", 2.0f);
	}

	public override void OnHandleUIObject(GameObject ui)
	{
		base.OnHandleUIObject(ui);
		switch (ui.name)
		{
				#region  Button
			case "skip_btn":
				InitWindow(false, 1); //close movie
				break;
				#endregion
		}
	}

	public void Update()
	{
		// The aspect is recomputed every frame so the plane follows screen size changes.
		Vector3 orig_size = plane.localScale;
		plane.localScale = new Vector3(orig_size.z * Screen.width / Screen.height, 0, orig_size.z);
	}
	public void OnFinished(MMT.MobileMovieTexture Obj)
	{
		isPlayingCutscene = false;
		Invoke("DestroySelf", 2.0f);
	}

	public void DestroySelf()
	{
		//移除資源
		Material[] Materials = MovieTexture.Texture;
		for (int i = 0; i < Materials.Length; i++)
		{
			MovieTexture.RemoveTextures(Materials[i]);
		}
		
		//設定 config, 影片只有空白後面才播
		Protocol.Configuration.ModifyField(Protocol.ConfigurationNameType.FIRST_PLAY, new JSONObject(false));
		NGUITools.SetActive(cur_tran, false);
		GopUIController.DestroyWindow(EnumUIWindow.movie_uiwindow);
	}
}
