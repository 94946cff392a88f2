/*
 * Grows the object from zero x and y scale to full size at one unit per second. While the
 * countdown is at 40 or less, it also sweeps the object between x = -3.3 and 3.3 at one unit per
 * second.
 */
using UnityEngine;

public class ZoomingObject : MonoBehaviour {

	bool godirection = true;
	public static ZoomingObject instance;
	Vector3 transformPos;

	void Start(){
		instance = this;
		Vector3 scale = transform.localScale;
		scale.x = 0;
		scale.y = 0;
		transform.localScale = scale;
		
	}

	bool isScalling = true;

	void Update(){

		if (isScalling)
        {
			Vector3 temp = transform.localScale;
            temp.x += Time.deltaTime;
            temp.y += Time.deltaTime;
			transform.localScale = temp;
            // Scale is not clamped, so 0.99 plus a 0.02 step ends at 1.01.
            if (transform.localScale.x >= 1)
            {
				isScalling = false;
            }
        }

        if (CountDown.instance.CountDownNumberSET <=40 )
        {
            if (godirection)
            {
                transformPos = transform.position;
                transformPos.x = transform.position.x + Time.deltaTime * 1f;
                transform.position = transformPos;
            }
            else
            {
                transformPos = transform.position;
                transformPos.x = transform.position.x - Time.deltaTime * 1f;
                transform.position = transformPos;
            }
            // Direction flips only after a bound is crossed, so x can pass ±3.3 by one frame's
            // step before turning back.
            if (transformPos.x > 3.3)
            {
                godirection = false;
            }
            if (transformPos.x < -3.3)
            {
                godirection = true;
            }
        }
        


	}
}
