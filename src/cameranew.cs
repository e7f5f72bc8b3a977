using UnityEngine;

public class cameranew : MonoBehaviour {
	GameObject target;
	// Use this for initialization
	void Start () {
		// Needs an object tagged Player in the scene, or target stays null and Update throws.
		target =GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {

			// Runs Find by name several times every frame; "cam" and "CamTarget" must exist in the
			// scene.
			transform.position =GameObject.Find("cam").transform.position;
			GameObject.Find("cam").transform.localRotation =target.transform.localRotation;
			transform.localRotation=GameObject.Find("cam").transform.localRotation;
			transform.LookAt(GameObject.Find("CamTarget").transform);
		
	}
}
