/*
 * Holds the voice panel's enable object and the on and off buttons for speaker and microphone.
 */
using UnityEngine;

public class WCGGGUIMonoCommonVoice : GarvaFen._AALBasicUIWndMono
{
    public GameObject GoEnableVoice;
    public GameObject btnSpeakerOn;
    public GameObject btnSpeakerOff;
    public GameObject btnMicroOn;
    public GameObject btnMicroOff;
}
