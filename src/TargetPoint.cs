/*
 * Floating score text showing "+Point1", doubled while the multiplier power-up is active. It is
 * drawn at the object's screen x, starts 50 pixels above mid-screen, rises 200 pixels per second
 * and fades out.
 */
using UnityEngine;

public class TargetPoint : MonoBehaviour {
    public float Point1;
    float fade;
    float targY;
    public Vector3 PointPosition;
    public GUISkin PointSkin;
    public GUISkin PointSkinShadow;

	// Use this for initialization
	void Start () {

        targY = Screen.height / 2 - 50;
        PointPosition = transform.position;
    }

    void OnGUI()
    {
        // OnGUI can run several times per frame, so the fade grows per GUI event. At one call per
        // frame, alpha reaches 0 after about 3.3 seconds.
        fade += Time.deltaTime * 0.3f;
        GUI.color = new Color(1, 1, 1, 1 - fade);
        GUI.skin = PointSkinShadow;
        Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
        if (GameManager.instance.multiplierpUp == MultiplierPUP.MultiplierPowerUP && GameManager.instance.isMultiplierActive == true)
        {
			// The shadow skin draws 2 pixels higher first; the main skin then draws over it.
			GUI.Label (new Rect (screenPos.x, targY - 2, 80, 70), "+" + (Point1 * 2));
            GUI.skin = PointSkin;
			GUI.Label (new Rect (screenPos.x, targY, 220, 120), "+" + (Point1 * 2));
        }
        else
        {
			GUI.Label (new Rect (screenPos.x, targY - 2, 80, 70), "+" + Point1);
            GUI.skin = PointSkin;
			GUI.Label (new Rect (screenPos.x, targY, 220, 120), "+" + Point1);
           
        }
    }

	// Update is called once per frame
	void Update () {

        targY -= Time.deltaTime * 200;
	}
}
