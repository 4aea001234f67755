/*
 * Slides a UI element linearly over 0.3 s to an offset from the point that its anchorMax marks on
 * the canvas, in coordinates centred on the canvas.
 */
using UnityEngine;

public class ObjMove : MonoBehaviour {

	public RectTransform cvRect;
	private RectTransform	rectTrs;
	private float	scw;
	private float	sch;

	void Start () {
		rectTrs	=	GetComponent<RectTransform> ();
	}

	public	void	Move( float	x, float y, float z	) {

		scw	=	cvRect.sizeDelta.x;
		sch	=	cvRect.sizeDelta.y;

		// For example, a canvas 640 wide with anchorMax.x of 1 gives nx = 640 − 320 = 320, and
		// Move(-50, 0, 0) targets local x 270. The z argument is ignored and z is set to 0.
		float	nx	=	scw * rectTrs.anchorMax.x - scw * 0.5f;
		float	ny	=	sch * rectTrs.anchorMax.y - sch * 0.5f;

        iTween.MoveTo(gameObject, iTween.Hash(
            "x", (nx + x),
            "y", (ny + y),
            "z", (0.0f),
            "islocal", true,
            "time", 0.3f,
            "easetype", iTween.EaseType.linear
        ));
	}
}
