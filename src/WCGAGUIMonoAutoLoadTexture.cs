/*
 * Holds two integer ids and a RawImage target; no logic.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGAGUIMonoAutoLoadTexture : _AALBasicUIWndMono {
	public int mainId;
	public int subId;

	public RawImage textureImageWnd = null;
}
