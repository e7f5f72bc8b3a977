using UnityEngine;

/// <summary>
/// Plane select: the arrows step the shown plane through all five, and sharing unlocks one more.
/// </summary>
public class selectedBikeData : MonoBehaviour {
	public static selectedBikeData obj;
	public TextMesh planeTxt;
	// five planes in all; Store's unlocks open every one of them.
	public const int totalPlanes = 5;
	int plane = 1;

	void Start () {
		obj = this;
		show();
	}
	public void leftMove () {
		plane = Mathf.Max(1, plane - 1);
		show();
	}
	public void rightMove () {
		plane = Mathf.Min(totalPlanes, plane + 1);
		show();
	}
	public void unlockshare () {
		PlayerPrefs.SetInt(GameEnums.Totalflights, Mathf.Min(totalPlanes, unlocked() + 1));
		show();
	}
	// The first plane is always open, even before anything is saved.
	int unlocked () {
		return Mathf.Max(1, PlayerPrefs.GetInt(GameEnums.Totalflights));
	}
	void show () {
		planeTxt.text = "Plane " + plane + (plane > unlocked() ? " locked" : "");
	}
}
