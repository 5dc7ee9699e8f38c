using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// One movement of an action: where it goes and in how long.
    /// </summary>
    public class ActionMovementInfo
    {
        public Vector3 targetPos;
        public float moveTime;
    }
}
