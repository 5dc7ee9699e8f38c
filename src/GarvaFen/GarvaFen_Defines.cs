/*
 * Declares the shared enums, delegates and interfaces that describe camera movement phases,
 * creature action layers, UI window layers, client connection state, movement and action
 * callbacks, and asset bundle version callbacks. These types hold no state or logic themselves;
 * implementers supply it. For example, UI windows expose their GameObject and show, hide and reset
 * calls, and camera controllers report position, speed, target and priority. Enum members without
 * explicit values are numbered from zero in declared order, so reordering them changes their
 * integer values.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GarvaFen
{
    public enum EALCameraTimingTransMoveState
    {
		DEFAULT,
		FIRST_MOVE,
		STAY,
		RESET,
		DONE
    }
	
	/// <summary>
	/// Members run from 0 (BASE) to 4 (ADDITION_ACTION) in declared order.
	/// </summary>
	public enum CreatureActionLayer
	{
		BASE,					// 基本動作
		LOWER_ACTION,			// 低層動作
		BASE_ACTION,			// 基本動作
        HIGER_ACTION,			// 高層動作 
        ADDITION_ACTION,		// 附加動作
	}
	
	/// <summary>
	/// Most layers come as a _NOOP member directly followed by its plain member, giving adjacent
	/// values, e.g. NORMAL_NOOP is 4 and NORMAL is 5; NONE and BACKGROUND have no such pair.
	/// </summary>
	public enum EALUIWndLayer
	{
		NONE,
		GAME_WORLD_UI_NOOP,
		GAME_WORLD_UI,
		BACKGROUND,
		NORMAL_NOOP,
		NORMAL,
        ADDITION_NOOP,
        ADDITION,
		NOTICE_NOOP,
		NOTICE,
		TOP_NOOP,
		TOP
	}
	
	public interface _IALBasicUIWndInterface
	{
		GameObject getGameObj();
        void showWnd();
        void hideWnd();
		void resetWnd();
	}
	
	public interface _IALBasicRefreshUIWndInterface
	{
		int showOpSerialize{get;}
		void frameRefresh();
	}
	
	public delegate void _onPressAction();
	
	public enum EALGUIScrollBarDirection
	{
		VERTICAL,
		HORIZONTAL
	}
	
	public delegate _AALBaseCharacterActionState _DelegateGetState ();
    public enum RemoveAnimationType { REMOVE, BLEND }
	public enum EALGUIOpButtonType // 操作按鈕類形
	{
		NONE,
		OP_BTN,
		ASSIST_BTN,
	}
	
	public delegate void _assetDownloadedDelegate(bool _isSuc, ALAssetBundleObj _assetObj);
    public enum ClientStat
    {
        NONE,
        INIT,
        CONNECTED,
        LOGIN,     
        DISCONNECTED,
    }
    public enum DisconnectReason
    {
        NONE,
        DATA_EMPTY,
        READING_ERROR,
        DISCONNECTED,
    }
    public interface _IActionMovementFactory
    {
        ActionMovementInfo popMovementInfo();
    }
    public interface _IActionMovementListener
    {
        void onEnterMovement(ALBaseCreatureActionObj _actionObj);
        void onMovementDone(ALBaseCreatureActionObj _actionObj);
    }
    public interface _IALCameraPosController
    {
        /// <summary>
        /// The return type is this interface itself, so the call hands back a controller object
        /// rather than a plain flag.
        /// </summary>
        _IALCameraPosController checkUpdate();
        Vector3 cameraPos { get; }
        Vector3 cameraMoveSpeed { get; }
        Vector3 cameraTargetPos { get; }       
        bool isMoving { get; }
        int priority { get; }
    }
    public interface _IALCameraFocusController
    {
        /// <summary>
        /// Mirrors the position controller's contract, but for the point the camera looks at
        /// instead of where it sits.
        /// </summary>
        _IALCameraFocusController checkUpdate();
        Vector3 focusPoint { get; }
        Vector3 focusPointMoveSpeed { get; }
        Vector3 targetFocusPoint { get; }       
        bool isMoving { get; }
        int priority { get; }
    }
    public interface _IALCameraExtraController
    {
        bool enable { get; }
        Vector3 getExtraPosition();
        Vector3 getExtraFocusPosition();
        Vector3 getExtraOriginPosition();
        Vector3 getExtraOriginFocusPosition();
    }
    public interface _IALBasicCameraTargetState
    {
        void updateCameraState(Camera _camera);
    }
    public interface _IALCreatureActionResponse
    {
        void onActionEnd(ALBaseCreatureActionObj _actionObj);
    }
    public interface _IALBaseMonoTask
    {
        void deal();
    }
    internal interface _IALCoroutineDealer
    { 
        System.Collections.IEnumerator dealCoroutine();
    }
    /// <summary>
    /// The per-frame call receives the creature as an argument, and is paired with a separate query
    /// reporting whether the checker is enabled.
    /// </summary>
    public interface _IALFrameChecker
    {
        void update(_AALBasicCreatureControl _creature);
        bool checkerEnable();
    }
    public interface _IALFrameLateChecker
    {
        void lateUpdate(_AALBasicCreatureControl _creature);
        bool laterCheckerEnable();
    }
    public delegate void _assetBundleGroupDoneFunc();
    public delegate void _assetBundleGroupProcessing(int _percent);
    public interface _IALBasicRefObj
    {
        long _refId{get;}
    }
    public interface _IALAssetBundleVersionInitFunc
    {
        void initVersionSetList(long _versionNum, List<ALAssetBundleVersionInfo> _versionInfoList);
        void initVersionFail();
    }
}
