/*
 * Button on a GUITexture: hover nudges its inset 2 pixels left and up, press 2 right and down, and
 * release after a press fades to black over 0.2 seconds, then loads level nextStageNo.
 */
using UnityEngine;

public class nextButton : MonoBehaviour {

	public int nextStageNo;
	private float defX;
	private float defY;
	private bool extFlg;
	private float incX = 2.0f;
	private float incY = 2.0f;

	// Use this for initialization
	void Start () {
		// Rest position that every nudge is measured from.
		Rect i = gameObject.guiTexture.pixelInset;
		defX = i.x ;
		defY = i.y ;
	}
	
	void OnMouseEnter () {
		Rect i = gameObject.guiTexture.pixelInset;
		i.x = defX-incX ;
		i.y = defY+incY ;
		gameObject.guiTexture.pixelInset = i;
	}

	void OnMouseDown () {
		SoundManager.Instance.PlaySE (2);
		Rect i = gameObject.guiTexture.pixelInset;
		i.x = defX+incX ;
		i.y = defY-incY ;
		gameObject.guiTexture.pixelInset = i;
		extFlg = true;
	}

	void OnMouseUp () {
		// extFlg requires the press to begin here and the pointer to stay on; leaving clears it.
		if(extFlg){
			SoundManager.Instance.PlaySE (1);
			Rect i = gameObject.guiTexture.pixelInset;
			i.x = defX ;
			i.y = defY ;
			gameObject.guiTexture.pixelInset = i;
			extFlg = false;
			//フェードアウト
			CameraFade.StartAlphaFade( Color.black, false, 0.2f, 0.0f, ()=> Application.LoadLevel(nextStageNo) );

		}
	}

	void OnMouseExit () {
		Rect i = gameObject.guiTexture.pixelInset;
		i.x = defX ;
		i.y = defY ;
		gameObject.guiTexture.pixelInset = i;
		extFlg = false;
	}
}
