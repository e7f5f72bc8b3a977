using UnityEngine;

/// <summary>
/// Level select: the arrows step MenuPage.currentLevel through the unlocked levels.
/// </summary>
public class selectlevel : MonoBehaviour {
	public static selectlevel obj;
	public TextMesh levelTxt;

	void Start () {
		obj = this;
		show();
	}
	public void leftMove () {
		MenuPage.currentLevel = Mathf.Max(1, MenuPage.currentLevel - 1);
		show();
	}
	public void rightMove () {
		// Level 1 is always open, even before anything is saved.
		int unlocked = Mathf.Max(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		MenuPage.currentLevel = Mathf.Min(unlocked, MenuPage.currentLevel + 1);
		show();
	}
	void show () {
		levelTxt.text = "Level " + MenuPage.currentLevel;
	}
}
