/*
 * WCGDistanceGameObjMono hands its Transform to the singleton manager in Awake, and the manager
 * forwards it to whatever callback setRegAction last installed. Objects that awaken while no
 * callback is set, such as after reset, are dropped and not remembered. The callback must
 * therefore be installed before those objects are instantiated.
 */
using UnityEngine;
using System;

public class WCGDistanceGameObjMgr {
	
    /// <summary>
    /// 唯一实例
    /// </summary>
    public static WCGDistanceGameObjMgr instance
    {
        get {
            if(null == _g_instance) {
                _g_instance = new WCGDistanceGameObjMgr();
            }
            return _g_instance;
        }
    }
	
	
	/// <summary>
	/// 设置足够远物体注册事件
	/// </summary>
	public void setRegAction(Action<Transform> _delegate) {
		_m_dRegAction = _delegate;
	}

    /// <summary>
    /// 注册足够远物体
    /// </summary>
    public void regObj(Transform _go) {
		if(null != _m_dRegAction) {
			_m_dRegAction(_go);
		}
    }
	
	/// <summary>
	/// 重置 在战斗结束的时候进行调用
	/// </summary>
	public void reset() {
		_m_dRegAction = null;
	}
	
	private Action<Transform> _m_dRegAction;

    private static WCGDistanceGameObjMgr _g_instance = new WCGDistanceGameObjMgr();
}

public class WCGDistanceGameObjMono : MonoBehaviour {

	void Awake() {
		WCGDistanceGameObjMgr.instance.regObj(transform);
		
	}

	void Start () {
		
	}
	
}
