// NGUI 介面套件的替身：只有本專案呼叫的成員。
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(Transform tran, bool state)
	{
		tran.gameObject.SetActive(state);
	}
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
