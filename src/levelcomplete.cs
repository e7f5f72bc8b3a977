/*
 * Runs the level complete screen: Start banks the level score into the saved total, advances the
 * current level, raises the saved unlock count, shows both scores, animates the board and buttons
 * and requests an ad. Update scrolls three cloud textures, and gonextlevel leaves for the menu
 * through the loading scene.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {
	// cloud & btn & scoreboard gameobjects.
	public GameObject cloudes1;public GameObject cloudes2;
	public GameObject cloudes3;
	public GameObject scoreboard;
	public GameObject homebtn;public GameObject moregamesbtn;
	public GameObject nextbtn;
	public TextMesh lvlScoreTxt;
	public TextMesh totalScoreTxt;
	/// <summary>
	/// Set in Start so the next button, handled by Onbtnclick, can reach gonextlevel.
	/// </summary>
	public static Levelcomplete obj;
	// Use this for initialization
	void Start () {
		obj = this;
		//add the level score to total score.
		PlayerPrefs.SetInt(GameEnums.Totalscore,PlayerPrefs.GetInt(GameEnums.Totalscore)+MenuPage.lvlscore);
		MenuPage.totalscore =PlayerPrefs.GetInt(GameEnums.Totalscore);
		// Incrementing before the check means that clearing level 3 stores 4 as the unlock count
		// when it was 3.
		MenuPage.currentLevel++;
		if (MenuPage.currentLevel>PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)){
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
		}
		// show totalscore at the end.
		lvlScoreTxt.text=MenuPage.lvlscore.ToString();
		totalScoreTxt.text=MenuPage.totalscore.ToString();
		anim();

		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	/// <summary>
	/// Routes through the Loading scene with Menu as the target and clears the level's coin count.
	/// </summary>
	public void gonextlevel(){
		Loading.levelName="Menu";
		Application.LoadLevel("Loading");
		MenuPage.fromlvlpage=true;
		MenuPage.lvlcoins=0;

	}
	void anim(){
		// animation for nextbtn,moregamesbtn &btn using iTween
		iTween.MoveFrom (nextbtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.8, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (homebtn, iTween.Hash ("x",10, "time", 0.4, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));

		iTween.ScaleFrom (scoreboard, iTween.Hash("x",0,"y",0,"time",0.4,"delay",0.3,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (nextbtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4, "delay", 0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (moregamesbtn, iTween.Hash("x",0,"y",0,"time",0.4,"delay",0.8,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (homebtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4, "delay", 1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
	}
	public float movementSpeed = 0.02f;
	
	// Update is called once per frame
	void Update () {
		// The offset grows with elapsed time; at 0.02, fifty seconds shift the texture by one full
		// width.
		cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
	}
}
