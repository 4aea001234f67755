/*
 * Handlers for the ranking-delete buttons. Each one plays its own sound, then calls the matching
 * BtnSkyView method to open, confirm or cancel.
 */
using UnityEngine;

public class DeleteRanking : MonoBehaviour
{
	public BtnSkyView sbsvCs;

	public MyAudio sound105;

	public MyAudio sound108;

	public MyAudio sound110;

	public void PushButtonDeleteIn()
	{
		sound105.Play();
		sbsvCs.RankingDeleteIn();
	}

	public void PushButtonDeleteYes()
	{
		sound110.Play();
		sbsvCs.RankingDeleteGoYes();
	}

	public void PushButtonDeleteNo()
	{
		sound108.Play();
		sbsvCs.RankingDeleteGoNo();
	}
}
