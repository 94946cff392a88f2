// Stand-in for the phone platform's native services behind ExternalInterfaceHandler (ads, in-app
// store, score and achievement boards, share, rate, quit): it prints each request and only the store answers.
using System;

/// <summary>
/// Prints each request as one line, "[platform] Type data". The store (InAppConsumable,
/// InAppNonConsumable) answers "false" (unpaid), or "true" when a test has set StorePaid; nothing
/// else answers (null).
/// </summary>
public static class PhonePlatform
{
	/// <summary>
	/// For tests only: the store answers paid.
	/// </summary>
	public static bool StorePaid;

	public static string Request(eEXTERNAL_REQ_TYPE type, string data)
	{
		Console.WriteLine("[platform] " + type + (string.IsNullOrEmpty(data) ? "" : " " + data));
		if (type == eEXTERNAL_REQ_TYPE.InAppConsumable || type == eEXTERNAL_REQ_TYPE.InAppNonConsumable)
			return StorePaid ? "true" : "false";
		return null;
	}
}
