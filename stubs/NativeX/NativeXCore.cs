// Stand-in for the NativeX ad SDK: no ad service is reached; a fetch is only logged.
using UnityEngine;

public class NativeXCore
{
	public static void fetchAd(string placement)
	{
		Debug.Log("NativeX: fetched an ad for \"" + placement + "\"");
	}
}
