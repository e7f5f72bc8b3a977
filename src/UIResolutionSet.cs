using UnityEngine;

/// <summary>
/// The scenes are laid out for a 16:9 screen; these scale a value to the screen's own width.
/// </summary>
public class UIResolutionSet {
	static float widthRatio () {
		return ((float)Screen.width / Screen.height) / (16f / 9f);
	}
	public static float newPosX (float x) {
		return x * widthRatio();
	}
	public static float newScaleValue (float scale) {
		return scale * widthRatio();
	}
}
