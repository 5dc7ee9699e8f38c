/*
 * Contract for objects that enable audio for a given resource ID.
 */
using UnityEngine;


public interface _IWCGAutoAudioPlayInterface
{
	void setEnableAudio(long _resID);
}
