/*
 * One matching entry: its EWCGMatchingType and EWCGLockFuncType, a team friend button, enable and
 * disable objects each with a time Text, and an unlock item.
 */
using GarvaFen;

public class WCGGGUIMonoMatchMultiItem : _AALBasicUIWndMono {

    public EWCGMatchingType matchType;
	public  EWCGLockFuncType unlockFuncType;
    public UnityEngine.GameObject BtnTeamFriend;

    public UnityEngine.GameObject goEnable;
    public UnityEngine.UI.Text txtEnableTime;

    public UnityEngine.GameObject goDisable;
    public UnityEngine.UI.Text txtDisableTime;

	public WCGGGUIMonoBaseUnlockFuncItem goEnableMonoLock;

}
