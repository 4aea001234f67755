/*
 * Holding this button sets one rotation speed for the title camera or the result mirror, and
 * releasing sets the other. The title flag is checked first.
 */
using UnityEngine;

public class FFBtn : MonoBehaviour
{
	public void touchBtnDown()
	{
		if (Stc.titleFfFlag)
		{
			CamMainBox.rotTitleSpeed = -5;
		}
		else if (Stc.ResultMirrorFfFlag)
		{
			ResultRotation.rotSpeed = 0.1f;
		}
	}

	public void touchBtnUp()
	{
		if (Stc.titleFfFlag)
		{
			CamMainBox.rotTitleSpeed = -50;
		}
		else if (Stc.ResultMirrorFfFlag)
		{
			ResultRotation.rotSpeed = 0.02f;
		}
	}
}
