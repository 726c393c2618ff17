/*
 * Tracks one on-screen touch button. A finger claims it by touching inside rectAction, press time
 * builds up each frame while it is held, and the callbacks report press start, each held frame,
 * and release. SetActive and Reset both drop the claimed finger.
 */
using UnityEngine;

[System.Serializable]
public class RaceUI_ButtonX
{
	public Transform target;
	public Rect rectAction;
	
	[HideInInspector] public float presstime;
	/// <summary>
	/// A value of -1 means no finger owns the button; otherwise it holds the owning touch's
	/// fingerId.
	/// </summary>
	[HideInInspector] public int finger = -1;

	public delegate void PressedCallback(RaceUI_ButtonX item);
	public delegate void ReleasedCallback(RaceUI_ButtonX item, bool press);

	PressedCallback notify;
	ReleasedCallback release;

	Vector3 position;
	public bool active = true;

	public void Setup(PressedCallback pressedCallback, ReleasedCallback releasedCallback)
	{
		notify = pressedCallback;
		release = releasedCallback;
	}

	public bool TestTouch(int fingerId, TouchPhase phase, Vector2 position)
	{
		// RULE: 1. 在ACTIVE状态;
		// 2. 在没有ITEM被按下的状态，或者是自己对
		// 因为是同一个ITEM，所以手可以稍微移动一些，允许离开按键区域; 当动作CANCEL或者END，释放
		// 3. phase不能是END或者CANCEL
		if (!active || finger != -1 && finger != fingerId) return false;
		// An Ended or Canceled phase, or a touch outside the rect, falls through to the release
		// branch when this finger owns the button.
		if (phase != TouchPhase.Ended && phase != TouchPhase.Canceled && rectAction.Contains(position))
		{
			// if you can go here means maybe this item has not been pressed, or this touch moved in the region, not ouside.
			if (finger == -1)
			{
				finger = fingerId;
				// Calling release with true marks the press start, once per claim.
				if (release != null)
					release(this, true);
			}
			// Holding for 30 frames at 1/30 s each brings presstime to about 1 second.
			presstime += Time.deltaTime;
			if (notify != null)
				notify(this);
			return true;
		}
		else if (finger == fingerId)
		{
			ReleaseTouch();
		}
		return false;
	}
	
	public void ReleaseTouch()
	{
		finger = -1;
		presstime = 0;
		if (release != null)
			release(this, false);
	}
	
	public void SetActive(bool active)
	{
		if (this.active == active) return;
		this.active = active;
		
		// This clears ownership without invoking the release callback.
		finger = -1;
		presstime = 0;
		if (target != null)
			target.gameObject.SetActive(active);
	}
	
	public void Show(Vector3 pos, Rect rect)
	{
		rectAction = rect;
		target.localPosition = pos;
	}

	public void Reset()
	{
		if (finger != -1)
			ReleaseTouch();
	}

	public void ResetPressTime()
	{
		presstime = 0;
	}
}
