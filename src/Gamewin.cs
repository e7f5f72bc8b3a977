/*
 * Records a finished level when the scene starts: the level score is added to the saved total, the
 * level counter moves on, the unlock count is raised to match, and the two buttons are animated
 * in.
 */
using UnityEngine;

public class Gamewin : MonoBehaviour {
	public GameObject homebtn;public GameObject moregamesbtn;
	
	public TextMesh lvlScoreTxt;
	public TextMesh totalScoreTxt;
	void Start () {
		// Adds to the saved total each time Start runs; with a stored 100 and a lvlscore of 40,
		// the new total is 140.
		PlayerPrefs.SetInt(GameEnums.Totalscore,PlayerPrefs.GetInt(GameEnums.Totalscore)+MenuPage.lvlscore);
		MenuPage.totalscore =PlayerPrefs.GetInt(GameEnums.Totalscore);
		MenuPage.currentLevel++;
		lvlScoreTxt.text=MenuPage.lvlscore.ToString();
		totalScoreTxt.text=MenuPage.totalscore.ToString();
		if (MenuPage.currentLevel>PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)){
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);

		}
		anim();
	}
	void anim(){
		// animation for moregamesbtn & homebtn using iTween
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.8, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (homebtn, iTween.Hash ("x",10, "time", 0.4, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		
		iTween.ScaleFrom (moregamesbtn, iTween.Hash("x",0,"y",0,"time",0.4,"delay",0.8,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (homebtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4, "delay", 1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
	}
}
