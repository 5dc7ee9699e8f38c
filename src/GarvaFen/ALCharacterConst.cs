/*
 * Character action states, jump states and move states, each numbered from 0 in declaration order.
 */
namespace GarvaFen
{
    public enum ALCharacterActionStateType
    {
        /// <summary>
        /// NONE is 0 and DEAD is 5.
        /// </summary>
        NONE,
        IDLE,
        LOCK,
        ACTION,
        INTERRUPT,
        DEAD
    }

    public enum ALCharacterJumpStateType
    {
        /// <summary>
        /// READY is 0 and there is no NONE, so a default jump state is READY.
        /// </summary>
        READY,
        JUMPING,
        LANDED
    }

    public enum ALCharacterMoveStateType
    {
        NONE,
        IDLE,
        MOVE,
        JUMP,
        /// <summary>
        /// MOVEMENT is 4, distinct from MOVE 2.
        /// </summary>
        MOVEMENT
    }
}
