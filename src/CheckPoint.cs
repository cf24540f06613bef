using UnityEngine;

/// <summary>
/// A trigger on the track that counts once when the player's car enters it.
/// </summary>
public class CheckPoint : MonoBehaviour
{
	private bool passed;

	private void OnTriggerEnter(Collider other)
	{
		if (!passed && other.gameObject == GameMgr.Instance.playerCarControll.gameObject)
		{
			passed = true;
			GameMgr.Instance.PassCheckPoint();
		}
	}
}
