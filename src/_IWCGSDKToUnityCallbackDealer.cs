/*
 * Contract for receiving SDK callbacks as a JSON string.
 */
using UnityEngine;


public interface _IWCGSDKToUnityCallbackDealer
{
	void sdkToUnity(string _jsonStr);
}
