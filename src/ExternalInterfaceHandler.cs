using UnityEngine;

/// <summary>
/// The game's one door to the phone platform (ads, in-app store, score and achievement boards,
/// share, rate, quit): each request goes to the platform, and its answer, if any, to the callback.
/// </summary>
public class ExternalInterfaceHandler : MonoBehaviour
{
	public delegate void ExternalCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string status);

	public static ExternalInterfaceHandler Instance;
	public eEXTERNAL_Build_Type BuildType;
	/// <summary>
	/// Whether a full-screen ad is asked for when the app comes back from the background.
	/// </summary>
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;

	void Awake()
	{
		Instance = this;
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, ExternalCallBack callback = null)
	{
		string answer = PhonePlatform.Request(type, data);
		if (answer != null && callback != null)
			callback(type, data, answer);
	}

	void OnApplicationPause(bool paused)
	{
		if (!paused && ExternalBackGroundAds == eEXTERNAL_BackGround_FullAds.Activate)
			SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty);
	}
}
