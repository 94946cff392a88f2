/*
 * On first launch, detected by an empty "FirstTime" preference, calls DataFromDevice(false) once
 * and marks the key so later launches skip it.
 */
using UnityEngine;


public class DataHandler : MonoBehaviour {

    public static DataHandler instance = null;
	// Use this for initialization
	void Awake () {
        instance = this;
        if (PlayerPrefs.GetString("FirstTime") == string.Empty)
        {
            DataFromDevice(false);
            PlayerPrefs.SetString("FirstTime", "Done");
        }
    }

    public void DataFromDevice(bool isFromDevice)
    {
    }
}
