/*
 * Orbit-style viewer: left-drag rotates this object, right-drag moves it vertically, and the
 * scroll wheel moves the main camera along its own forward axis; each axis keeps a running total,
 * and a frame step that would leave its Min/Max range is undone.
 */
using UnityEngine;

public class ViewerCam : MonoBehaviour {
	private float Rot_speed = 5.0f;
	private float Move_speed = 0.5f;
	private float Zoom_speed = 3.0f;
	private Transform cam;

	public bool debug = false; 

	public float MaxHeadRot = 0;
	public float MinHeadRot = 0;
	public float MaxPitchRot = 0;
	public float MinPitchRot = 0;
	public float MaxZoom = 0;
	public float MinZoom = 0;
	public float MaxHight = 0;
	public float MinHight = 0;

	private float Hight = 0.0f;
	private float Zoom = 0.0f;
	private float HeadRot = 0.0f;
	private float PitchRot = 0.0f;
	
	private float vec_y = 0.0f;
	private float vec_x = 0.0f;
	private float loc_y = 0.0f;
	private float loc_x = 0.0f;
	private float loc_z = 0.0f;
	
	void Start () {
		if(cam == null){
			cam = Camera.main.transform;
		}
		cam.transform.LookAt(transform);
	}
	
	/// <summary>
	/// Deltas are zeroed each frame so idle input applies nothing.
	/// </summary>
	void Update () {
		loc_z = 0.0f;
		loc_y = 0.0f;
		loc_x = 0.0f;
		vec_x = 0.0f;
		vec_y = 0.0f;
		
		//X回転Y回転
		if (Input.GetMouseButton(0)){
			vec_x = Input.GetAxis("Mouse Y") * Rot_speed*-1.0f;
			vec_y = Input.GetAxis("Mouse X") * Rot_speed;
		}
		
		//ヘッドの射角チェック
		HeadRot += vec_y;
		// A MaxHeadRot of 0 disables the heading limit; pitch, zoom and height have no such
		// switch, so at their default limits of 0 they stay fixed.
		if(MaxHeadRot != 0){
			if( HeadRot < MinHeadRot || HeadRot > MaxHeadRot){
				HeadRot -= vec_y; 
				vec_y = 0.0f;
			}
		}
		
		//ピッチ回転の射角チェック
		PitchRot += vec_x;
		if( PitchRot < MinPitchRot || PitchRot > MaxPitchRot){
			PitchRot -= vec_x;
			vec_x = 0.0f;
		}
		
		//360度変換
		float PitchX = (transform.eulerAngles.x + vec_x) % 360;
		float HeadY = (transform.eulerAngles.y + vec_y) % 360;
		transform.eulerAngles = new Vector3( PitchX , HeadY , 0 );
		
		if ( Input.GetMouseButton(1) ) {
			loc_y =  Input.GetAxis("Mouse Y") * Move_speed;
		}
		
		//ズーム
		if (Input.GetAxis("Mouse ScrollWheel") != 0){
			loc_z =  Input.GetAxis("Mouse ScrollWheel") * Zoom_speed;
		}
		Zoom += loc_z;
		if(Zoom < MinZoom || Zoom > MaxZoom){
			Zoom -= loc_z;
			loc_z = 0.0f;
		}
		
		//高さチェック
		Hight += loc_y;
		// Hight is the negative of the upward offset, as loc_y is subtracted from position: with
		// MinHight 0 and MaxHight 5, Hight stays within -5..0.
		if(Hight > -MinHight ||  Hight < -MaxHight){
			Hight -= loc_y;
			loc_y = 0.0f;
		}
		
		//カメラのトランスフォームでズーム
		cam.transform.Translate(0, 0, loc_z ); 
		//自身のトランスフォームで高さ
		transform.position -= new Vector3(0,loc_y,0);
		
		if(debug){
			Debug.Log( "loc/" + loc_x  +"/"+ loc_y +"/"+ loc_z +"/rot/"+ vec_x  +"/"+ vec_y );
		}
		
	}
}
