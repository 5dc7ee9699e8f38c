using UnityEngine;

/// <summary>
/// Implements each abstract getter by returning the matching inherited field unchanged, so values
/// set in the inspector apply.
/// </summary>
public class WCGNormalBtnClickSound :
	WCGBaseBtnClickSound
{
    public override long GetSoundResID
    {
        get { return this.soundResID; }
    }

    public override bool IsPlayAtSameTime { get { return this.playAtSameTime; } }
    public override bool IsPlaySound { get { return this.playSound; } }
}
