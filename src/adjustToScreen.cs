/*
 * Rescales an object's x position, and optionally its scale, through UIResolutionSet once at
 * Start, leaving y and z untouched.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour {

	public bool ShouldScale;
	public bool scalexy;
	void Awake () {
	
	}

	// Use this for initialization
	void Start () {
		transform.position=new Vector3(UIResolutionSet.newPosX(transform.position.x),transform.position.y,transform.position.z);
		// ShouldScale wins over scalexy; with both set, only the x scale changes.
		if(ShouldScale){
			transform.localScale =new Vector3 (UIResolutionSet.newScaleValue(transform.localScale.x),transform.localScale.y,transform.localScale.z);
		}else if(scalexy){
			transform.localScale =new Vector3 (UIResolutionSet.newScaleValue(transform.localScale.x),UIResolutionSet.newScaleValue(transform.localScale.y),transform.localScale.z);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
