using UnityEngine;

/// <summary>
/// Sits beside mute on the sound button: saves the sound state and shows its texture.
/// </summary>
public class mute_sprite : MonoBehaviour {
	public static mute_sprite mee;

	void Awake () {
		mee = this;
	}

	void Start () {
		// Sound is on until the player first mutes it.
		if (PlayerPrefs.GetString("muteon") == "") {
			PlayerPrefs.SetString("muteon", "false");
		}
		showTexture(PlayerPrefs.GetString("muteon") == "true");
	}

	public void ChangeTheDamnSprite () {
		PlayerPrefs.SetString("muteon", mute.mute1 ? "true" : "false");
		showTexture(mute.mute1);
	}

	void showTexture (bool muted) {
		mute m = GetComponent<mute>();
		gameObject.renderer.material.mainTexture = muted ? m.muteTex : m.unMuteTex;
	}
}
