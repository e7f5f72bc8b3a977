// Stand-in for the phone's ad and share services: it prints what the real ones would show.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager : MonoBehaviour {
	public static PromiseAdsManager Instance;
	public bool IsMoreGamesShowing;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowAd(GameState state) { print("ad shown: " + state); }

	public void ShowMoreGamesNew() {
		IsMoreGamesShowing = true;
		print("more games shown (the back key, Escape, closes it)");
	}

	void Update () {
		if (IsMoreGamesShowing && Input.GetKeyDown(KeyCode.Escape)) {
			IsMoreGamesShowing = false;
			print("more games closed");
		}
	}
}

public static class IntegerMoreGames {
	public static void Share() { MonoBehaviour.print("game shared"); }
}
