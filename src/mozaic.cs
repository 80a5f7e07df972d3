/*
 * Keeps mosaicObject over mosaicTarget's on-screen spot, one unit before this camera, shown only
 * when the main camera's ray there hits an object named like the target.
 */
using UnityEngine;

public class mozaic : MonoBehaviour {

	private Vector3 tgtpos;
	public GameObject mosaicTarget;
	public GameObject mosaicObject;
	public float mosaicSize;
	private Ray ray;
	private RaycastHit hit;
	private float rayDistance;

	// Use this for initialization
	void Start () {
	}

	void LateUpdate () {
		tgtpos = camera.WorldToScreenPoint( mosaicTarget.transform.position );
		tgtpos.z = 1f;
		mosaicObject.transform.localScale = new Vector3(0,0,0);
		mosaicObject.transform.position = camera.ScreenToWorldPoint( tgtpos );

		ray = Camera.main.ScreenPointToRay( tgtpos );
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
			if ( hit.collider.gameObject.name == mosaicTarget.name ) {
				// Scale is 1.1 over the hit distance: a hit at 11 units gives 0.1.
				rayDistance = 1 / (hit.distance / 1.1f);
				mosaicObject.transform.localScale = new Vector3(rayDistance, rayDistance, rayDistance);
			}
		}
	}
}
