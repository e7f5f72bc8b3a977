/*
 * Turns clicks into actions keyed on the clicked object's name: a click plays a short punch scale,
 * and when it ends the matching scene load, share, store purchase or scroll call runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour {

	static Dictionary<string, int> bt;
	string btn=string.Empty;
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown() {
		btn =name;
		// The action waits for the 0.2 second punch because btnfun is only reached through
		// oncomplete.
		iTween.PunchScale(gameObject,iTween.Hash("x",0.7,"time",0.2,"islocal",true,"oncomplete","btnfun","OnCompleteTarget",gameObject));
	}
	void btnfun(){
		// Clicks that finish while the more games view is showing do nothing.
		if (PromiseAdsManager.Instance && PromiseAdsManager.Instance.IsMoreGamesShowing)
		{
			return;
		}
		switch(btn){
		case "sharebtn":
			IntegerMoreGames.Share();
			selectedBikeData.obj.unlockshare();
			break;
		case "homebtn":
			Application.LoadLevel("Menu");
			break;
		case "storebtn":
			Application.LoadLevel("Store");
			break;
		case "playbtn":
			Application.LoadLevel("Selectlevel");
			break;
		case "settingsbtn":
			Application.LoadLevel("Settings");
			break;
		case "moregamesbtn":
			PromiseAdsManager.Instance.ShowMoreGamesNew();
			break;
		case "retrybtn":
			// With currentLevel 3, the Loading scene is told to open level3.
			Loading.levelName="level"+MenuPage.currentLevel;
			Application.LoadLevel("Loading");
			MenuPage.lvlcoins=0;
			MenuPage.lvlscore=0;
			break;
		case "nextbtn":
			Levelcomplete.obj.gonextlevel();
			break;
		case "arrowleft":
			selectlevel.obj.leftMove();
			break;
		case "arrowright":
			selectlevel.obj.rightMove();
			break;
		case "arrowlefttsel":
			selectedBikeData.obj.leftMove();
			break;
		case "arrowrighttsel":
			selectedBikeData.obj.rightMove();
			break;
		// In-app parchasing
		case "noadsbtn":
			// Each purchase button maps to a fixed position in allSkus.
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
			break;
		case "unlockplanesbtn":
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
			break;
		case "unlockall2":
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
			break;
		}
	}

}
