/*
 * Runs the store screen: buttons animate in, three cloud textures scroll, and the two unlock
 * methods write purchase results into PlayerPrefs. Start publishes this instance through obj so
 * other scripts can call those methods.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	// btn gameobjects.
	public GameObject moregamesbtn;
	public GameObject noads;
	public GameObject unlockall;
	public GameObject unlockall2;

	
	public static Store obj;
	public GameObject cloudes1;
	public GameObject cloudes2;
	public GameObject cloudes3;
	public GameObject homebtn;
	/// <summary>
	/// Three times the 0.02 rate used on the other screens, so the clouds move faster here.
	/// </summary>
	public float movementSpeed = 0.06f;
	// Use this for initialization
	void Start () {
		obj = this;
		anim();
	}

	void anim(){
		// animation for homebtn,moregamesbtn & store btns using iTween
		iTween.MoveFrom (homebtn, iTween.Hash ("x",-10, "time", 0.4, "delay",1.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("x",10, "time", 0.4, "delay",0.2, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));

		iTween.ScaleFrom (homebtn, iTween.Hash("x",0,"y",0,"time",0.8,"delay",1.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (moregamesbtn, iTween.Hash("x",0,"y",0,"time",0.4,"delay",0.2,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));

		// The purchase buttons slide in from local x 15 at 0.6, 0.8 and 1 seconds.
		iTween.MoveFrom (noads, iTween.Hash ("x",15, "time", 0.4, "delay",0.6, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (unlockall, iTween.Hash ("x",15, "time", 0.4, "delay",0.8, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom (unlockall2, iTween.Hash ("x",15, "time", 0.4, "delay",1, "islocal",true,"easetype", iTween.EaseType.easeOutCirc));
		
		iTween.ScaleFrom (noads, iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.6,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (unlockall, iTween.Hash ("x", 0, "y", 0, "time", 0.8, "delay", 0.8,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom (unlockall2, iTween.Hash("x",0,"y",0,"time",0.8,"delay",1,"islocal",true, "easetype", iTween.EaseType.easeOutCirc));
	}

	void Update () {
		cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time *movementSpeed, 0);
		
	}
	// unlock all planes purchasing status.
	public void unlockAllPlanes(){
		// Stores the plane count from selectedBikeData as the number of available flights.
		PlayerPrefs.SetInt(GameEnums.Totalflights,selectedBikeData.totalPlanes);
	}
	// fly all planes and can overcome all levels.
	public void unlockAllPlanesNLevels(){
		// Overwrites the unlock count with 11 whatever its saved value, then sets flights as
		// unlockAllPlanes does.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs,11);
		PlayerPrefs.SetInt(GameEnums.Totalflights,selectedBikeData.totalPlanes);
	}
}
