/*
 * Runs UI moves as coroutines on one object that is created on first use and kept across scene
 * loads.
 */
using System.Collections;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
	private static UIAnimation instance;

	public static UIAnimation Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("UIAnimation");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<UIAnimation>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Moves the rect from `from` to `to` over `time` after `delay`; with hide, deactivates it at the end.
	/// </summary>
	public void TransfromPosition(RectTransform rect, Vector3 from, Vector3 to, float time, float delay, bool hide = false)
	{
		StartCoroutine(Move(rect, from, to, time, delay, hide));
	}

	private IEnumerator Move(RectTransform rect, Vector3 from, Vector3 to, float time, float delay, bool hide)
	{
		if (delay > 0f)
		{
			yield return new WaitForSeconds(delay);
		}
		float timer = 0f;
		while (timer < time)
		{
			// timer / time runs from 0 toward 1, so 0.15 s into a 0.3 s move puts the rect
			// halfway.
			rect.localPosition = Vector3.Lerp(from, to, timer / time);
			yield return null;
			timer += Time.deltaTime;
		}
		// The loop stops before the fraction reaches 1, so the end position is set here. A time of
		// 0 or less skips the loop and jumps straight to the end.
		rect.localPosition = to;
		if (hide)
		{
			rect.gameObject.SetActive(false);
		}
	}
}
