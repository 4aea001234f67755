/*
 * Shows one of two confirmation dialogs that offer a video ad in exchange for a reward, and acts
 * on the player's answer. AlertIn fills dialog n's message and button labels and then shows it.
 * AlertBtnNo only hides the dialog. AlertBtnYes hides it and asks adnwManaCs to start the ad, and
 * for dialog 0 it also hides mattaBtn.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveAlert : MonoBehaviour {

	public ADNW_Manager	adnwManaCs;
	public GameObject	mattaBtn;
	/// <summary>
	/// Entry n of each of these four arrays belongs to dialog n, so every method expects n to be 0
	/// or 1.
	/// </summary>
	public GameObject[]	moveAlertAry	=	new	GameObject[2];
	public Text[]		txtMsgAry		=	new	Text[2];
	public Text[]		btnTxtNoAry		=	new	Text[2];
	public Text[]		btnTxtYesAry	=	new	Text[2];

//==============================================================
//動画PR警告ボタン
//==============================================================

	public	void	AlertIn( int	n ) {

		if( n == 0 ) {

			txtMsgAry[n].text		=	"【減った生徒を復活】\n"
											+ "\n"
											+ "動画PRを視聴すると\n"
											+ "減った生徒を\n"
											+ "復活させられます。\n＼(^o^)／";
			btnTxtNoAry[n].text		=	"やめとく";
			btnTxtYesAry[n].text	=	"復活させる";
		}
		else if( n == 1  ) {

			txtMsgAry[n].text		=	"【レア校長ヒント チラ見】\n"
											+ "\n"
											+ "動画PRを視聴すると\n"
											+ "今回アプリ起動中の間だけ\n"
											+ "選択中のレア校長の\n"
											+ "ヒントをチラ見できます\n(´▽｀)ｲﾔﾝ";
			btnTxtNoAry[n].text		=	"やめとく";
			btnTxtYesAry[n].text	=	"チラ見する";
		}

		// Any other n sets no text, yet the dialog at that index is still activated.
		moveAlertAry[n].SetActive(true);
	}

	public	void	AlertBtnNo( int	n ) {

		moveAlertAry[n].SetActive(false);
	}

	public	void	AlertBtnYes( int	n ) {

		if( n == 0 ) {

			mattaBtn.SetActive(false);
		}

		moveAlertAry[n].SetActive(false);
		adnwManaCs.AdMovePlayStart();
    }

}
