using UnityEngine;

public class mute : MonoBehaviour {
	/// <summary>
	/// Static, so the mute state is shared by every scene.
	/// </summary>
	public static bool mute1;
	//mute and unmute is done based on mute1 variable
	//we use this script with mute_sprite.cs script
	void Start () {
	
	}

	public Texture2D muteTex;
	public Texture2D unMuteTex;
	
	void OnMouseDown()
	{
		print("OnMouseDown");
		// Mutes only when the saved string is exactly "false"; a missing key gives an empty
		// string, so that branch unmutes. This method never writes the key.
		if (PlayerPrefs.GetString("muteon") == "false") 
		{
			mute1 = true;
			
		
			AudioListener.volume = 0;
			// mute_sprite.mee must already be set in the scene, or this call fails.
			mute_sprite.mee.ChangeTheDamnSprite();
		}
		else
		{
			mute1 = false;
			AudioListener.volume = 1;
			mute_sprite.mee.ChangeTheDamnSprite();
			
		}
	}
}
