/*
 * Base for UI windows, which collect named descendants of themselves into WindowNeedTran through
 * GetAllTrans and read them back with GetTrans. InitWindow and OnHandleUIObject are the hooks that
 * opening a window and UI input reach.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class GopUIWindowRoot : MonoBehaviour
{
	/// <summary>
	/// 視窗用到的子物件，以名稱為鍵
	/// </summary>
	public Dictionary<string, Transform> WindowNeedTran = new Dictionary<string, Transform>();

	/// <summary>
	/// 視窗本身
	/// </summary>
	public Transform cur_tran
	{
		get { return transform; }
	}

	public void GetAllTrans(string[] names, ref Dictionary<string, Transform> trans)
	{
		foreach (string childname in names)
		{
			trans[childname] = CSTool.CSTools.GetTrans2(cur_tran, childname);
		}
	}

	public Transform GetTrans(string childname)
	{
		return WindowNeedTran[childname];
	}

	public abstract void InitWindow(bool active, int depthCount = 0);

	public virtual void OnHandleUIObject(GameObject ui)
	{
	}
}
