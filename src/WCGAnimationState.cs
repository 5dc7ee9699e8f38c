/*
 * Plays one looping sprite clip by accumulating scaled frame time and stepping a frame index,
 * writing the sprite to the renderer passed to Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGAnimationState
{
    private bool _b_isPlaying = false;
    private float _f_playTime = 0;
    private float _f_speed = 1.0f;

    private WCGAnimationClip _AnimationClip = new WCGAnimationClip();

    private int _m_iCurFrame = 0;

    public float speed
    {
        get { return _f_speed; }
        set { _f_speed = value; }
    }

    public bool isPlaying
    {
        get { return _b_isPlaying; }
        set { _b_isPlaying = value; }
    }

    /// <summary>
    /// Setting the time also recomputes the frame index, so setting time to 0 rewinds to frame 0.
    /// </summary>
    public float time
    {
        get { return _f_playTime; }
        set
        {
            _f_playTime = value;
            _m_iCurFrame = (int)(_f_playTime / _AnimationClip.FrameTime);
        }
    }

    public void setClip(float _frameTime, List<Sprite> _frames)
    {
        _AnimationClip.FrameTime = _frameTime;
        _AnimationClip.Frames = _frames;
    }

    public void Update(SpriteRenderer _renderer)
    {
        if (!_b_isPlaying)
        {
            return;
        }

        // Nothing advances without a renderer, frames or a positive frame time; this check also
        // keeps the loop below from running forever.
        if (null == _renderer || 0 == _AnimationClip.FramesCount || _AnimationClip.FrameTime <= 0.0f)
        {
            return;
        }

        // Example: frame time 0.1, four frames, at frame 3 with 0.05 stored. A 0.17 step at speed
        // 1 gives 0.22. The loop runs twice, reaching frame 0 with 0.12 left and then frame 1 with
        // 0.02 left, and frame 1 is drawn.
        _f_playTime += Time.deltaTime * _f_speed;

        bool _hasChangeFrame = false;
        while (_f_playTime >= _AnimationClip.FrameTime)
        {
            _f_playTime -= _AnimationClip.FrameTime;


                _m_iCurFrame++;
                if (_m_iCurFrame >= _AnimationClip.FramesCount)
                {
                    _m_iCurFrame -= _AnimationClip.FramesCount;
                }
            _hasChangeFrame = true;
        }
        // The renderer is written only when at least one frame boundary was crossed in this call.
        if (_hasChangeFrame)
        {
            _renderer.sprite = _AnimationClip[_m_iCurFrame];
        }
    }
}
