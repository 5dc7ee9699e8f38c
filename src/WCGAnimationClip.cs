/*
 * Holds one animation's sprite frames and per-frame duration for WCGAnimationState. FramesCount is
 * captured when Frames is assigned, so later edits to the same list aren't reflected in it.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGAnimationClip
{
	private List<Sprite> _l_frames;
	private float _f_frameTime;
	private int _l_framesCount;

	public Sprite this[int index]
	{
		get
		{
            // A null list or an index past the end yields null instead of throwing.
            return (null == _l_frames || index >= _l_frames.Count) ? null : _l_frames[index];
		}
	}

	public float FrameTime
	{
		get
		{
			return _f_frameTime;
		}

		set
		{
			_f_frameTime = value;
		}
	}

	public int FramesCount
	{
        get
        {
			return _l_framesCount;
        }
	}

	public List<Sprite> Frames
	{
		get
		{
			return _l_frames;
		}

		set
		{
			_l_frames = value;
			_l_framesCount = (null == value) ? 0 : value.Count;
		}
	}
}
