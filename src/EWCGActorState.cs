/// <summary>
/// IDLE is 4 and DEATH is 7. Values are by position, and DYING comes just before DEATH.
/// </summary>
public enum EWCGActorState { NONE,ATTACK, MOVE, RUN, IDLE,CONTROL,DYING, DEATH } // 攻击，移动，起跑， 待机，眩晕,濒死，死亡
