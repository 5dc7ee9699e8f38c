/*
 * Plays sprite animations on the SpriteRenderer of its own object, keeping one WCGAnimationState
 * per long id in a map. AddAnimation fills the map. Play selects a state, rewinds it and can show
 * a single transition sprite first. Update then advances the selected state each frame, and the
 * speed methods adjust one or all stored states.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGSpriteAnim : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private Sprite _s_fadeAnim;
    private WCGAnimationState curAnim;
    /// <summary>
    /// True in normal play. False means a transition sprite is waiting to be drawn by the next
    /// Update, which then sets the flag back to true.
    /// </summary>
    private bool _b_isPlayFade = true;
    private Dictionary<long, WCGAnimationState> _d_animStatesMap = new Dictionary<long, WCGAnimationState>();
    void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void Clear()
    {
        spriteRenderer.sprite = null;
        _d_animStatesMap.Clear();
    }

    void Update()
    {
        if (_b_isPlayFade)
        {
            if (null != curAnim)
            {
                curAnim.Update(spriteRenderer);
            }
        }
        else
        {
            // The transition sprite is drawn in this call instead of advancing the clip, then
            // cleared so it shows only once.
            _b_isPlayFade = true;
            if (null != spriteRenderer)
            {
                spriteRenderer.sprite = _s_fadeAnim;
            }
            _s_fadeAnim = null;
        }
    }

    public void chengeGlobalSpeed(float _speedRate)
    {
        Dictionary<long, WCGAnimationState>.ValueCollection.Enumerator it = _d_animStatesMap.Values.GetEnumerator();
        WCGAnimationState animState = null;
        while (it.MoveNext())
        {
            animState = it.Current;
            animState.speed = _speedRate;
        }
    }

    public void changeSpeed(long _animId, float _speed)
    {
        WCGAnimationState animState = null;
        if (_d_animStatesMap.TryGetValue(_animId, out animState))
        {
            animState.speed = _speed;
        }
    }

    /// <summary>
    /// A new state replaces any state under the same id, so its speed starts at 1 again.
    /// </summary>
    public void AddAnimation(long _animId, float _frameTime, List<Sprite> _frames)
    {
        WCGAnimationState animState = new WCGAnimationState();
        animState.setClip(_frameTime, _frames);
        _d_animStatesMap[_animId] = animState;
    }

    /// <summary>
    /// A missing id leaves no current animation, so the sprite stays as it is. The immediate Update
    /// call draws a given transition sprite at once; without one, it advances the new state by this
    /// frame's delta time.
    /// </summary>
    public void Play(long _animId, Sprite _fadeAnim = null)
    {
        _s_fadeAnim = _fadeAnim;
        if (null != _fadeAnim)
        {
            _b_isPlayFade = false;
        }
        _d_animStatesMap.TryGetValue(_animId, out curAnim);
        if (null == curAnim)
        {
            return;
        }
        curAnim.isPlaying = true;
        curAnim.time = 0;
        Update();
    }

    public void Stop()
    {
        if (null == curAnim)
        {
            return;
        }
        curAnim.isPlaying = false;
        curAnim.time = 0;
    }

    /// <summary>
    /// Pause keeps the elapsed time so Resume continues where it stopped, whereas Stop also resets
    /// the frame index to 0.
    /// </summary>
    public void Pause()
    {
        if (null == curAnim)
        {
            return;
        }
        curAnim.isPlaying = false;
    }

    public void Resume()
    {
        if (null == curAnim)
        {
            return;
        }
        curAnim.isPlaying = true;
    }


    /// <summary>
    /// Without a renderer, the flip properties read false and ignore writes.
    /// </summary>
    public bool flipX
    {
        get
        {
            if (null == spriteRenderer)
            {
                return false;
            }
            return spriteRenderer.flipX;
        }
        set
        {
            if (null == spriteRenderer)
            {
                return;
            }
            spriteRenderer.flipX = value;
        }
    }

    public bool flipY
    {
        get
        {
            if (null == spriteRenderer)
            {
                return false;
            }
            return spriteRenderer.flipY;
        }
        set
        {
            if (null == spriteRenderer)
            {
                return;
            }
            spriteRenderer.flipY = value;
        }
    }
}
