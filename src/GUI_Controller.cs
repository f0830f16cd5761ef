using UnityEngine;

public class GUI_Controller : MonoBehaviour {
	public bool kaka;
	public Texture breakPaddle;
	public Texture paddle1;
	public Texture paddle2;
	bool PressBool;
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	public static float Steer;
	public static float Accer;
	public Vector3 scale;
	
		// Use this for initialization
		void Start () {
		Accer = 0;
		kaka = false;
		}
		void Update(){
		// Reset each frame, so braking gives 1 - 0.1 = 0.9 only while PressBool holds.
		Accer = 1;
		if (PressBool) {
			Breakme();
								}
		Steer = Input.acceleration.x;
		
			if (Input.GetMouseButtonDown (0)) {
				kaka = true;
			} if (Input.GetMouseButtonUp (0)) {
				kaka = false;
			}if(!kaka){
				Steer =0;
				Accer = 1;
		
			}
		}

	void Breakme(){
				if (Accer >0) {
						Accer-=0.1f;
						} else if (Accer <= 0.2f){
						Accer = -1f;
				}
			kaka = true;

		Debug.Log ("ssssss");
		
						}
				
	/// <summary>
	/// The brake is held between PressBreak and PressBreakReturn.
	/// </summary>
	void PressBreak(){

		PressBool = true;
		
	}
	void PressBreakReturn(){
		PressBool = false;
		
	}
		void OnGUI () {
			// Maps the 1024 by 768 layout onto the real screen size.
			scale.x = Screen.width/originalWidth;
			scale.y = Screen.height/originalHeight;
			scale.z =1;
			Matrix4x4 svMat = GUI.matrix; // save current matrix
			// substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); 
			// Runs after Update, so tilt past 0.2 overrides the zeroed Steer; 0.5 gives 0.85.
			if (Input.acceleration.x < -0.2 ) {
				Steer = Input.acceleration.x * 1.7f;
				kaka = false;
			} if (Input.acceleration.x > 0.2) {
				Steer = Input.acceleration.x * 1.7f;
				kaka = true;
			}
			GUI.matrix = svMat; // restore matrix
			
		}
}
