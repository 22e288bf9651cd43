// Mobile Movie Texture 外掛的替身：不解碼影片，只照影片長度計時。
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public delegate void OnFinished(MobileMovieTexture sender);

		public event OnFinished onFinished;

		/// <summary>
		/// 影片長度（秒）
		/// </summary>
		public float length = 5;
		public bool isPlaying;
		public Material[] Texture = { new Material(), new Material(), new Material() };

		public void Play()
		{
			isPlaying = true;
			Invoke("Finish", length);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		void Finish()
		{
			if (isPlaying)
			{
				isPlaying = false;
				onFinished(this);
			}
		}

		public void RemoveTextures(Material material)
		{
			material.texturesRemoved = true;
		}
	}
}
