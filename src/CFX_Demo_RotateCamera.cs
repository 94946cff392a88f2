/*
 * Each frame, orbits this transform about the world up axis through rotationCenter's position at
 * speed degrees per second.
 */
using UnityEngine;


public class CFX_Demo_RotateCamera : MonoBehaviour
{
  public Transform rotationCenter;
  public float speed = 30.0f;

  /// <summary>
  /// Static, so one flag pauses or resumes every instance at once.
  /// </summary>
  public static bool rotating = true;

  void Update()
  {
     if( rotating )
        this.transform.RotateAround( this.rotationCenter.position, Vector3.up, speed * Time.deltaTime );
  }
}
