/// <summary>
/// ADD_PRODUCE is the default 0.
/// </summary>
public enum EWCGHandleType
{
	ADD_PRODUCE, // 添加生产队列到门口
	DEL_PRODUCE, // 门口的生产队列被取消
	CREATE_UNIT, // 门口的生产队列产生完毕
}
