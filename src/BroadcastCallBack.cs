/// <summary>
/// 消息回调: a listener of WinMsg messages, called with the objects that the sender passed.
/// </summary>
public delegate void BroadcastCallBack(params object[] _objs);
