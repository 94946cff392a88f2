/*
 * At start, records the starting position, makes the GUI texture fully opaque, and converts a 210
 * by 110 offset from the 1024 by 768 reference layout into screen pixels.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour 
{
	public Texture2D mytexture;
	public GUITexture tex;
	float deltaX;
    float deltaY;

	private float angle = 270;
	Transform target;
	Rect rect;

	Vector3 initialPos;
	Vector3 center;

	float startTime;

	Vector2 center1;
	int radius1;
	int radius2;
	Vector2 center2;
	bool isArc2Activated;


	// Use this for initialization
	void Start () 
	{
		initialPos=transform.position;

		Color col = tex.color;
		col.a = 1.0f;
		tex.color = col;

		// Dividing by 1024f forces float division; on a 2048-wide screen deltaX = 210 * 2048 /
		// 1024 = 420.
		deltaX=210*Screen.width/1024f;
		deltaY=110*Screen.height/768f;

		angle = 270;
		radius1 = 150;

	}
	
	void OnGUI()
	{
	

	}

}
