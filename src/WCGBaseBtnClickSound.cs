/*
 * Holds a button's click-sound settings in public serialized fields and declares abstract getters
 * that each subclass must implement.
 */
using UnityEngine;

public abstract class WCGBaseBtnClickSound : MonoBehaviour
{
    public long soundResID = 0;
    public bool playAtSameTime;
    public bool playSound = true;

    public abstract bool IsPlayAtSameTime { get; }
    public abstract bool IsPlaySound { get; }
    public abstract long GetSoundResID { get; }
}
