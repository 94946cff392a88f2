/*
 * Writes any string passed to Test to the Unity console.
 */
using UnityEngine;

public class Receiver : MonoBehaviour 
{
    public Receiver()
    {
    }

    public void Test(string str)
    {
        Debug.Log(str);
     
    }
}
