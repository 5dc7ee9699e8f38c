using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// 刷新界面的 mono任务.
	/// </summary>
	public class ALUGUIRefreshMonoTask : _IALBaseMonoTask
	{
		/// <summary>
		/// The show op serialize.
		/// </summary>
		private int _m_iShowSerialize;

		/// <summary>
		/// The refresh interface.
		/// </summary>
		private _IALBasicRefreshUIWndInterface _m_iRefreshInterface;

		/// <summary>
		/// Initializes a new instance of the <see cref="ALUGUIRefreshMonoTask"/> class.
		/// </summary>
		/// <param name="_interface">Interface.</param>
		public ALUGUIRefreshMonoTask(_IALBasicRefreshUIWndInterface _interface)
		{
			// The serial is captured now; later show operations change it and end this task.
			_m_iRefreshInterface = _interface;
			_m_iShowSerialize = _interface.showOpSerialize;
		}

		/// <summary>
		/// Deal this instance.
		/// </summary>
		public void deal()
		{
			// Stops the per-frame loop once the window has been shown again, so one window never
			// runs two refresh chains.
			if(_m_iRefreshInterface.showOpSerialize != _m_iShowSerialize)
			{
				return;
			}

			_m_iRefreshInterface.frameRefresh();
			// Requeues itself, so refresh repeats every frame until the serial changes.
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}
}
