using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour
{
  public Vector3 speed = new Vector3( 0f, 40f, 0f );

  // Use this for initialization
  void Start () {
  
  }
  
  // Update is called once per frame
  void Update () {
     // Speed is degrees per second per axis, scaled by frame time.
     transform.Rotate( speed * Time.deltaTime );
  }
}
