/*
 * National icon selection panel with a flag grid and close, quit and confirm buttons.
 */
using GarvaFen;

public class WCGGGUIMonoGuildCreateNationalList : _AALBasicUIWndMono {
	public WCGGGUIMonoCommonSelectButtonGrid monoFlagGrid;
	public UnityEngine.GameObject btnClose;
	public UnityEngine.GameObject btnQuit;
	public UnityEngine.GameObject btnConfirm;
}
