/*
 * The same press-and-release button as the fading variant, except that release loads level
 * nextStageNo at once, with no camera fade and without hiding the button.
 */
using UnityEngine;

public class nextButton_noFadeOut : MonoBehaviour {

	public int nextStageNo;

	//マウスを押したフラグ
	private bool extFlg = false;

	//位置
	private float defX;
	private float defY;

	//位置加算量
	private float incX = 2;
	private float incY = 2;
	
	// Use this for initialization
	void Start () {
		Rect rect = gameObject.guiTexture.pixelInset;
		defX = rect.x;
		defY = rect.y;
	}
	
	//マウスがボタンの上にあるとき
	void OnMouseEnter() {
		Rect rect = gameObject.guiTexture.pixelInset;
		// Hover shifts the inset left and up from the stored default, so (100,50) becomes (98,52).
		// A press moves it the other way, to (102,48).
		rect.x = defX-incX;
		rect.y = defY+incY;
		gameObject.guiTexture.pixelInset = rect;
	}

	//マウスを押したとき
	void OnMouseDown (){
	SoundManager.Instance.PlaySE(2);

		Rect rect = gameObject.guiTexture.pixelInset;
		rect.x = defX+incX;
		rect.y = defY-incY;
		gameObject.guiTexture.pixelInset = rect;

		extFlg = true;
	}

	//マウスを離したとき
	void OnMouseUp (){
		if(extFlg){
	SoundManager.Instance.PlaySE(1);

			Rect rect = gameObject.guiTexture.pixelInset;
			rect.x = defX;
			rect.y = defY;
			gameObject.guiTexture.pixelInset = rect;

			extFlg = false;
			Application.LoadLevel(nextStageNo);
		}	
	}

	void OnMouseExit (){
		Rect rect = gameObject.guiTexture.pixelInset;
		rect.x = defX;
		rect.y = defY;
		gameObject.guiTexture.pixelInset = rect;
		extFlg = false;
	}
}
