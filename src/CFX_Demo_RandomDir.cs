/*
 * Gives the object a random rotation once in Awake, drawing each Euler axis separately between the
 * matching components of min and max.
 */
using UnityEngine;

public class CFX_Demo_RandomDir : MonoBehaviour
{
  public Vector3 min = new Vector3( 0, 0, 0 );
  /// <summary>
  /// With these defaults only the yaw varies, anywhere from 0 to 360 degrees.
  /// </summary>
  public Vector3 max = new Vector3( 0, 360, 0 );
  void Awake()
  {
     this.transform.eulerAngles = new Vector3( Random.Range( this.min.x, this.max.x ), Random.Range( this.min.y, this.max.y ), Random.Range( this.min.z, this.max.z ) );
  }
}
