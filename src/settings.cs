/*
 * Animates the settings screen in and keeps three cloud textures scrolling; it has no input
 * handling of its own.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	//promise logo, btn & cloud gameobjects.
	public GameObject promiselogo;
	public GameObject homebtn;public GameObject moregamesbtn;
	public GameObject soundbtn;
	public GameObject cloudes1;public GameObject cloudes2;
	public GameObject cloudes3;

	/// <summary>
	/// Cloud scroll rate in UV units per second; Update multiplies it by elapsed time.
	/// </summary>
	public float movementSpeed = 0.02f;

	// Use this for initialization
	void Start () {
		anim();
	}
	

	void Update () {
		cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
	}


	void anim(){
		// animation for soundbtn,moregamesbtn,promiselogo & btn using iTween
		iTween.MoveFrom (soundbtn, iTween.Hash ("x",15, "time", 0.8, "delay",0.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("x",15, "time", 0.8, "delay",0.8, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (homebtn, iTween.Hash ("x",15, "time", 0.8, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		
		// Scaling uses the same delays and 0.8 second length as the slides, so each element grows
		// while it moves in from local x 15.
		iTween.ScaleFrom (promiselogo, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (soundbtn, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (moregamesbtn, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.8,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (homebtn, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
	}
	
}
