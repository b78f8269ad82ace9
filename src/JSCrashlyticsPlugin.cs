/*
 * Relays asset bundle download start and finish events, with the bundle name, to one shared
 * GameObject when set.
 */
using UnityEngine;

public class JSCrashlyticsPlugin {
	public static GameObject mObject = null;

	public static void StartAssetBundleDownload(string bundle)
	{
		if (mObject != null)
		{
			mObject.SendMessage("StartAssetBundleDownload", bundle);
		}
	}

	public static void FinishAssetBundleDownload(string bundle)
	{
		if (mObject != null)
		{
			// The receiving script's method must be named FinishedAssetBundleDownload.
			mObject.SendMessage("FinishedAssetBundleDownload", bundle);
		}
	}
}
