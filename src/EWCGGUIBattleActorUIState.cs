/// <summary>
/// Battle actor UI states; HIDE is 0 and is the default, and REMOVE is 3.
/// </summary>
public enum EWCGGUIBattleActorUIState
{
	HIDE,
	ADD,
	IDLE,
	REMOVE,
}
