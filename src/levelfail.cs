/*
 * Shows the level failed screen: the level score is still added to the saved total, both scores
 * are displayed, the retry, more games and home buttons slide in, and an ad is requested when an
 * ads manager exists. Update scrolls three cloud textures.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {


	// cloud & btn gameobjects.
	public GameObject cloudes1;public GameObject cloudes2;
	public GameObject cloudes3;public GameObject homebtn;public GameObject moregamesbtn;
	public GameObject retrybtn;
	public TextMesh lvlScoreTxt;
	public TextMesh totalScoreTxt;
	// Use this for initialization
	void Start () {

		// show totalscore and lvl score at the end.
		PlayerPrefs.SetInt(GameEnums.Totalscore,PlayerPrefs.GetInt(GameEnums.Totalscore) + MenuPage.lvlscore);
		MenuPage.totalscore =PlayerPrefs.GetInt(GameEnums.Totalscore);
		// currentLevel is not advanced here, so this only raises the unlock count when the stored
		// one is below the failed level.
		if (MenuPage.currentLevel>PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)){
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
		}
		lvlScoreTxt.text=MenuPage.lvlscore.ToString();
		totalScoreTxt.text=MenuPage.totalscore.ToString();

		anim();
		// The ad call is skipped when no manager instance exists.
		if (PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
	}
	void anim(){
		// animation for retrybtn,moregamesbtn &btn using iTween
		iTween.MoveFrom (retrybtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.8, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (homebtn, iTween.Hash ("x",10, "time", 0.4, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		
		// Scaling takes 0.8 seconds against 0.4 for the slide, so the buttons keep growing after
		// they arrive.
		iTween.ScaleFrom (retrybtn, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (moregamesbtn, iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.8,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (homebtn, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
	}
	public float movementSpeed = 0.02f;
	// Update is called once per frame
	void Update () {
		// The offset equals elapsed seconds times movementSpeed, so the scrolling does not depend
		// on frame rate.
		cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
	}
}
