/*
 * A flying particle for one daily task. When it lands, it reports its task instance id and its
 * initScale to the daily task window as the amount to add to the activity display.
 */
using UnityEngine;

/// <summary>
/// 活跃度quad2d的每日挑战使用的particle
/// </summary>
public class WCGGGUIWndDailyTaskItemParticle : WCGGGUIWndBaseParticle
{
	#region 变量
	private long m_lTaskInstanceID;
	#endregion

	#region 接口
	public WCGGGUIWndDailyTaskItemParticle(WCGGGUIMonoBaseParticle _wnd, WCGParticleCache _cache, Transform _paticleParent) : base(_wnd, _cache, _paticleParent) {}
	
	#region init
	/// <summary>
	/// Stores the task id before calling the base init with its arguments reordered, and returns
	/// the base result.
	/// </summary>
	public int init(RectTransform _srcRectTrans, RectTransform _targetRectTrans, int _num, long _taskInstanceID)
	{
		m_lTaskInstanceID = _taskInstanceID;
		return init(_num, _srcRectTrans, _targetRectTrans);
	}
	#endregion
	#endregion
	
	#region 重写
	#region _burstDone
	public override void burstDone()
	{
		
	}
	#endregion

	#region _flyDone
	public override void flyDone()
	{
		WCGGGUIWndDailyTask.instance.regActiveItemShowTask(m_lTaskInstanceID, wnd.initScale);
	}
	#endregion
	#endregion
}
