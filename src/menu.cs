/*
 * Animates the main menu in: the title, plane and four buttons slide and grow in with staggered
 * delays, then the plane bobs up and down without end. Update scrolls three cloud textures, and
 * Start requests a menu ad when an ads manager exists.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	// plane, title, btn & cloud gameobjects.
	public GameObject Aeroplane;
	public GameObject title;public GameObject playbtn;
	public GameObject moregamesbtn;
	public GameObject settingsbtn;
	public GameObject storebtn;
	public GameObject cloudes1;
	public GameObject cloudes2;
	public GameObject cloudes3;
	// Use this for initialization
	void Start () {
		anim();
		if (PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		}
	}
	void anim(){
		// animation for title,plane,playbtn,settingsbtn,moregamesbtn & storebtn using iTween
		iTween.MoveFrom (title, iTween.Hash ( "x", -5  ,"time", 0.5d, "delay",0.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		// The bob loop starts when the plane has slid in.
		iTween.MoveFrom (Aeroplane, iTween.Hash ( "x", 15 ,"time", 0.8d, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc, "oncomplete","ydown", "oncompletetarget",gameObject));
		// The buttons follow the plane at 0.2 second steps, from 1.6 to 2.2 seconds, sliding in
		// from local x -10.
		iTween.MoveFrom (playbtn, iTween.Hash("x",-10,"time" ,0.4d, "delay", 1.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (settingsbtn, iTween.Hash("x",-10,"time" ,0.4d, "delay",1.8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (moregamesbtn, iTween.Hash("x",-10,"time" ,0.4d, "delay",2, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (storebtn, iTween.Hash("x",-10,"time" ,0.4d, "delay",2.2, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

		iTween.ScaleFrom (Aeroplane, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (title, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));

	}
	/// <summary>
	/// ydown and yup schedule each other through Invoke every 0.5 seconds, so the loop runs while
	/// this component lives and alternates the target height between -0.25 and -0.5.
	/// </summary>
	void ydown(){
		Invoke("yup",0.5f);
		// Each move lasts 3 seconds after a 0.5 second delay, longer than the 0.5 second Invoke
		// gap, so a fresh tween is requested before the previous one would finish.
		iTween.MoveTo (Aeroplane, iTween.Hash ("y", -0.25,"time", 3, "delay",0.5,"islocal",true, "easeType", "spring"));
	}
	void yup(){
		Invoke("ydown",0.5f);
		iTween.MoveTo (Aeroplane, iTween.Hash ("y", -0.5,"time", 3,"delay",0.5,"islocal",true, "easeType", "spring"));
	}
	public float movementSpeed = 0.02f;
	
	// Update is called once per frame
	void Update () {

		cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
	}
}
