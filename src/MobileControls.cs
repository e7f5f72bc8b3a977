using UnityEngine;
//
//This script is for simulaors mobile controls moving functionality
//for Productive mobiles

public class MobileControls : MonoBehaviour {
	/** 
	* GUI Texture attached to the UI btn "Acceleration"
	*/
	private GUITexture accelerationBtn;

	/** 
	* GUI Texture attached to the UI btn "Pitchup"
	*/
	private GUITexture upBtn;

	/** 
	* GUI Texture attached to the UI btn "Yawleft"
	*/
	private GUITexture leftBtn;

	/** 
	* GUI Texture attached to the UI btn "Yawright"
	*/
	private GUITexture rightBtn;

	/** 
	* GUI Texture attached to the UI btn "Pitchdown"
	*/
	private GUITexture downBtn;
	/** 
	* GUI Texture attached to the UI btn "Brake"
	*/
	private GUITexture breakBtn;
	/** 
	* GUI Texture attached to the UI btn "Camera"
	*/
	private GUITexture cameraViewBtn;
	/** 
	* GUI Texture attached to the UI btn "Acceletration bar"
	*/
	private GUITexture gearBox;
	/** 
	* GUI Texture attached to the Slider of Acceleration bar
	*/
	private GUITexture gearRodKey;
	/** 
	* 
	* float value to store initial y position of mouse 
	*/
	private float y_init;
	/** 
	* 
	* float value to store current y position of mouse 
	*/
	private float y_current;
	/** 
	* 
	* float value to store the difference between current and initial y position of mouse.
	*/
	private float y_diff;
	/** 
	* verifu the mouse hold state
	*/
	private bool mouseHold;
	/** 
	* check for mouse hold
	*/
	private bool dragStarted;
	/** 
	* Rigidbody of the root object
	*/
	private Rigidbody rootBody;
	/** 
	* Assing the custon y postion
	*/
	private float y_assig = -35f;
	/** 
	*  
	* float topBoundary to store maximum topmost position of acceleration bar.
	*/
	float topBoundary = Screen.height*0.8f;
	/** 
	*  
	* float topBoundary to store maximum lowermost position of acceleration bar.
	*/
	float bottomBoundary = Screen.height*0.52f;

	/// <summary>
	/// Public so the Inspector can set it; nothing in this class reads it.
	/// </summary>
	public InputController ThrottleController = new InputController(); // movements input controller


	//assign the values to all the variables .
	void Start () {

		// get the Rigidbody of the root object.
		rootBody = transform.root.gameObject.GetComponent<Rigidbody>();

		//find the UI elements and assign them to the variable referenece
		//also resize the UI elemnt according size.

		//Acceleration Btn Element
		accelerationBtn = GameObject.Find("AccelerationKey").guiTexture;
		// Buttons are square, one fifteenth of screen width per side, so a 1280-wide screen gives
		// 85 pixels (integer division).
		accelerationBtn.pixelInset = new Rect(0, 0, Screen.width/15, Screen.width/15);

		//Up Btn Element
		upBtn = GameObject.Find("UpKey").guiTexture;
		upBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//Left Btn Element
		leftBtn = GameObject.Find("LeftKey").guiTexture;
		leftBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//Right Btn Element
		rightBtn = GameObject.Find("RightKey").guiTexture;
		rightBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//Break Btn Element
		breakBtn = GameObject.Find("BrakeKey").guiTexture;
		breakBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//Down Btn Element
		downBtn = GameObject.Find("DownKey").guiTexture;
		downBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//Camera Btn Element
		cameraViewBtn = GameObject.Find("CamerazoomKey").guiTexture;
		cameraViewBtn.pixelInset = new Rect(0, 0,Screen.width/15, Screen.width/15);

		//GearRod Element
		gearRodKey = GameObject.Find("GearRodKey").guiTexture;
		// The slider is a tall thin strip, 1/25 of screen width wide and 1/5 tall.
		gearRodKey.pixelInset = new Rect(0, 0,Screen.width/25, Screen.width/5);

		//GearBox Element
		gearBox = GameObject.Find("GearBox").guiTexture;
		// The handle starts at 67% of screen height, between the 52% and 80% bounds set above.
		gearBox.pixelInset = new Rect(Screen.width * 0.888f, Screen.height * 0.67f, Screen.width / 40, Screen.width / 70);
	}


	/// <summary>
	/// 
	/// move the gear bar with the drag while it is held and keep it within the boundaries of its draging.
	/// 
	/// </summary>
	void Update () {
		// Held button only; the press frame also counts, so the drag starts on the first touch.
		if(Input.GetMouseButton(0)){
			MovementControl(Input.mousePosition);
		}
		// reset the hold state when mouse button released.
		if(Input.GetMouseButtonUp(0)){
			// Clearing dragStarted lets the next press on the handle start a new drag.
			mouseHold = false;
			dragStarted = false;
		}
		if(mouseHold){
			// manipulate the customized value of acceleration bar relative to current mouse position
			y_current = Input.mousePosition.y;
			// Delta since the previous frame, not since the press, because y_init is moved to the
			// current position right after.
			y_diff = y_current - y_init;
			y_init = y_current;
			// The handle moves 0.9 pixels per pixel dragged, so a 100-pixel drag moves it 90.
			gearBox.pixelInset = new Rect(Screen.width * 0.888f, gearBox.pixelInset.y + y_diff * 0.9f, Screen.width / 40, Screen.width / 70);
			print("screenHeight "+Screen.height+"pixins: "+gearBox.pixelInset.y);

			//keep the acceleration bar within its boundaries
			if(gearBox.pixelInset.y > topBoundary){
				y_diff = 0;
				gearBox.pixelInset = new Rect(gearBox.pixelInset.x, topBoundary, Screen.width / 40, Screen.width / 70);
			}
			if(gearBox.pixelInset.y < bottomBoundary){
				y_diff = 0; 
				gearBox.pixelInset = new Rect(gearBox.pixelInset.x, bottomBoundary, Screen.width / 40, Screen.width / 70);
			}

		}



		// Keyboard checks run every frame, whether or not a touch is held.
		onKeyDown();  
		onKeyUp();  

	}

	/// <summary>
	/// Movements the control.
	/// </summary>
	/// <param name="position">Position.</param>

	//control the motions as per the user input button .
	//checks for every button.
	private void MovementControl(Vector2 position){
		// dragStarted stays set until release, so y_init is set once per press and not reset
		// while the finger stays on the handle.
		if(gearBox.GetScreenRect().Contains(position) && dragStarted==false){
			mouseHold = true;
			y_init = Input.mousePosition.y;
			dragStarted = true;
		}

		// These checks run on every held frame and take no action on a match.
		if(accelerationBtn.GetScreenRect().Contains(position)){
		}
		if(upBtn.GetScreenRect().Contains(position)){

		}
		if(leftBtn.GetScreenRect().Contains(position)){

		}
		if(breakBtn.GetScreenRect().Contains(position)){

		}
		if(rightBtn.GetScreenRect().Contains(position)){

		}
		if(cameraViewBtn.GetScreenRect().Contains(position)){

		}
		if(downBtn.GetScreenRect().Contains(position)){

		}
	}


	/// <summary>
	/// onKeyDown method checking the key presses of the control buttons
	/// </summary>
	private void onKeyDown(){
		// GetKeyDown is true only on the frame the key goes down.
		if(Input.GetKeyDown(KeyCode.UpArrow)){

		}
		if(Input.GetKeyDown(KeyCode.DownArrow)){
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
		}
		if(Input.GetKeyDown(KeyCode.RightArrow)){
		}
		if(Input.GetKeyDown(KeyCode.Alpha2)){
		}
		if(Input.GetKeyDown(KeyCode.C)){
		}
		if(Input.GetKeyDown(KeyCode.B)){
		}
	}
	/// <summary>
	/// onKeyUp method checking the key releases of the control buttons
	/// </summary>
	private void onKeyUp(){
		// GetKeyUp is true only on the frame the key is released.
		if(Input.GetKeyUp(KeyCode.UpArrow)){
		}
		if(Input.GetKeyUp(KeyCode.DownArrow)){
		}
		if(Input.GetKeyUp(KeyCode.LeftArrow)){
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)){
			
		}
		if(Input.GetKeyUp(KeyCode.Alpha2)){
		}
		if(Input.GetKeyUp(KeyCode.C)){
		}
		if(Input.GetKeyUp(KeyCode.B)){
		}

	}



}
