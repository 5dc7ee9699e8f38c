using UnityEngine;

namespace YouMe
{
	public enum ChannelState
	{
		CHANNEL_STATE_JOINING = 0,  // 正在进入频道
		CHANNEL_STATE_JOINED = 1,  // 已经进入频道
		/// <summary>
		/// Unnumbered members continue from 1, so LEAVING_ONE is 2 and LEAVED is 4.
		/// </summary>
		CHANNEL_STATE_LEAVING_ONE, // 正在离开频道
		CHANNEL_STATE_LEAVING_ALL, // 正在全部离开频道
		CHANNEL_STATE_LEAVED,  // 已经离开频道
	}
}
