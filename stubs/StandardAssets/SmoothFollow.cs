// Stand-in for the Standard Assets camera script SmoothFollow (Scripts/Camera Scripts), written anew.
using UnityEngine;

/// <summary>
/// While enabled, keeps this camera distance behind its target (along the target's heading) and height
/// above it, easing heading and height with the dampings, and looks at the target.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	void LateUpdate()
	{
		if (target == null)
			return;
		float angle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 position = target.position - Quaternion.Euler(0f, angle, 0f) * Vector3.forward * distance;
		position.y = y;
		transform.position = position;
		transform.rotation = Quaternion.LookRotation(target.position - position);
	}
}
