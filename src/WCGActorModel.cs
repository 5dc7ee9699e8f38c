/*
 * Drives a sprite-based actor made of several layered parts, each with a body, mask, shadow and
 * ground renderer backed by a WCGSOModel. Awake attaches a WCGSpriteAnim to the body and mask
 * renderers of each part that has a model. initAnim then registers frames from each model under a
 * caller-chosen id, and playAnim starts that id on every part's animators at once, optionally
 * opening with a transition sprite. Layer, alpha, flip, speed and friend or enemy mask visibility
 * are fanned out across all parts in the same way, while showCompList holds named objects that can
 * be switched by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGActorModel : MonoBehaviour
{
    [System.Serializable]
    public class ShowComponent
    {
        public string compName;
        public bool defaultShow;
        public GameObject go;
        public void Init()
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(go, defaultShow);
        }
    }
    [System.Serializable]
    public class ActorComponent
    {
        public SpriteRenderer actor_renderer;
        public SpriteRenderer mask_renderer;
        public SpriteRenderer shadow_renderer;
        public GameObject ground_renderer;
        public WCGSOModel model;
        /// <summary>
        /// When false, setFlip leaves this part's animators untouched.
        /// </summary>
        public bool canFlip = true;
        [System.NonSerialized]
        public bool mask_is_friend = false;
        [System.NonSerialized]
        public WCGSpriteAnim actorAnim;
        [System.NonSerialized]
        public WCGSpriteAnim maskAnim;
        [System.NonSerialized]
        public WCGSpriteAnim shadowAnim;
    }
    public List<ActorComponent> componentList;
    public List<ShowComponent> showCompList;

    /// <summary>
    /// Shadows that are not animated; they only follow layer changes, taking the shadow layer in
    /// setLayer.
    /// </summary>
    public List<SpriteRenderer> staticShadowList;

    public Animator animator;
    public Collider base_collider;

    /// <summary>
    /// Stays null until init runs; FSM returns it as is.
    /// </summary>
    private WCGBasicActorFSM _m_sFsm;
    public WCGBasicActorFSM FSM
    {
        get
        {
            return _m_sFsm;
        }
    }

    public void init()
    {
        // The state machine receives this model and starts facing down; calling init again
        // replaces it with a fresh one.
        _m_sFsm = new WCGBasicActorFSM(this, EWCGAnimDirection.DOWN);
    }

    void Awake()
    {
        // Parts without a model are skipped, so they get no animators and are also passed over by
        // initAnim and playAnim. Animators already present are kept, so running this again adds no
        // duplicates.
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null == comp || null == comp.model)
            {
                continue;
            }
            if (null != comp.actor_renderer && null == comp.actorAnim)
            {
                comp.actorAnim = comp.actor_renderer.gameObject.AddComponent<WCGSpriteAnim>();
            }
            if (null != comp.mask_renderer && null == comp.maskAnim)
            {
                comp.maskAnim = comp.mask_renderer.gameObject.AddComponent<WCGSpriteAnim>();
            }
        }
    }

    public void initShow()
    {
        for (int i = 0; i < showCompList.Count; ++i)
        {
            ShowComponent comp = showCompList[i];
            if (null == comp)
            {
                continue;
            }
            // A null entry is skipped rather than ending the loop.
            comp.Init();
        }
    }

    /// <summary>
    /// Body, mask and ground objects take _layer, animated and static shadows take _shadowLayer,
    /// and the collider's object takes _colliderLayer. Entries of componentList are dereferenced
    /// here without a null check, so the list must hold no null entries.
    /// </summary>
    public void setLayer(int _layer, int _shadowLayer, int _colliderLayer)
    {
        if (null != gameObject)
        {
            gameObject.layer = _layer;
        }
        ActorComponent comp = null;
        for (int i = 0; i < componentList.Count; ++i)
        {
            comp = componentList[i];
            if (null != comp.actor_renderer)
            {
                comp.actor_renderer.gameObject.layer = _layer;
            }
            if (null != comp.mask_renderer)
            {
                comp.mask_renderer.gameObject.layer = _layer;
            }
            if (null != comp.shadow_renderer)
            {
                comp.shadow_renderer.gameObject.layer = _shadowLayer;
            }
            if (null != comp.ground_renderer)
            {
                comp.ground_renderer.layer = _layer;
            }
        }
        SpriteRenderer sp = null;
        for (int i = 0; i < staticShadowList.Count; ++i)
        {
            sp = staticShadowList[i];
            if (null != sp)
            {
                sp.gameObject.layer = _shadowLayer;
            }
        }
        if (null != base_collider && null != base_collider.gameObject)
        {
            base_collider.gameObject.layer = _colliderLayer;
        }
    }

    /// <summary>
    /// Moves every part, shadow and the collider to WCG_C_LAYER_IGNORE, while the root's own layer
    /// is set to a literal 20. A later setLayer call overwrites all of these same objects with the
    /// caller's layers.
    /// </summary>
    public void hideModel()
    {
        if (null != gameObject)
        {
            gameObject.layer = 20;
        }
        ActorComponent comp = null;
        for (int i = 0; i < componentList.Count; ++i)
        {
            comp = componentList[i];
            if (null != comp.actor_renderer)
            {
                comp.actor_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
            if (null != comp.mask_renderer)
            {
                comp.mask_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
            if (null != comp.shadow_renderer)
            {
                comp.shadow_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
            if (null != comp.ground_renderer)
            {
                comp.ground_renderer.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
        }
        SpriteRenderer sp = null;
        for (int i = 0; i < staticShadowList.Count; ++i)
        {
            sp = staticShadowList[i];
            if (null != sp)
            {
                sp.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
        }
        if (null != base_collider && null != base_collider.gameObject)
        {
            base_collider.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
        }
    }

    /// <summary>
    /// Only the ground objects are touched; body, mask and shadow stay as they are.
    /// </summary>
    public void setGroundShow(bool _isShouldShow)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null != comp.ground_renderer)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(comp.ground_renderer, _isShouldShow);
            }
        }
    }

    /// <summary>
    /// Animations are stored under _animId on each animator, so playAnim must later be given the
    /// same id. Registering an id again replaces the earlier state and resets its speed to 1. Body
    /// and shadow share spriteList, while the mask gets maskSpriteList. A part whose model has no
    /// animation for this state and direction keeps its old mask_is_friend and gains no entry.
    /// </summary>
    public void initAnim(long _animId, EWCGActorState _type, EWCGAnimDirection _direction)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null == comp || null == comp.model)
            {
                continue;
            }
            WCGAnim anim = comp.model.GetAnim(_type, _direction);
            if (null == anim)
            {
                continue;
            }
            comp.mask_is_friend = comp.model.mask_is_friend;
            if (null != comp.actorAnim)
            {
                comp.actorAnim.AddAnimation(_animId, anim.frameTime, anim.spriteList);
            }
            if (null != comp.maskAnim)
            {
                comp.maskAnim.AddAnimation(_animId, anim.frameTime, anim.maskSpriteList);
            }
            if (null != comp.shadowAnim)
            {
                comp.shadowAnim.AddAnimation(_animId, anim.frameTime, anim.spriteList);
            }
        }
    }

    /// <summary>
    /// The transition lookup uses both the source and the target direction. When the model returns
    /// a transition, its frameSprite is shown on body and shadow and its maskSprite on the mask.
    /// That sprite stays until the clip crosses its first frame boundary. Otherwise the clip starts
    /// straight away. An id that initAnim never registered leaves that animator with no current
    /// animation.
    /// </summary>
    public void playAnim(long _animId, EWCGActorState _type, EWCGAnimDirection _srcDir, EWCGAnimDirection _tarDir)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null == comp || null == comp.model)
            {
                continue;
            }
            WCGAnimFade fadeAnim = comp.model.GetAnimFate(_type, _srcDir, _tarDir);
            if (null != fadeAnim)
            {
                if (null != comp.actorAnim)
                {
                    comp.actorAnim.Play(_animId, fadeAnim.frameSprite);
                }
                if (null != comp.shadowAnim)
                {
                    comp.shadowAnim.Play(_animId, fadeAnim.frameSprite);
                }
                if (null != comp.maskAnim)
                {
                    comp.maskAnim.Play(_animId, fadeAnim.maskSprite);
                }
            }
            else
            {
                if (null != comp.actorAnim)
                {
                    comp.actorAnim.Play(_animId);
                }
                if (null != comp.shadowAnim)
                {
                    comp.shadowAnim.Play(_animId);
                }
                if (null != comp.maskAnim)
                {
                    comp.maskAnim.Play(_animId);
                }
            }
        }
    }

    /// <summary>
    /// Parts with canFlip off keep their current facing; each animator forwards the flag to its own
    /// renderer.
    /// </summary>
    public void setFlip(bool _flipX, bool _flipY)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null == comp || !comp.canFlip)
            {
                continue;
            }
            if (null != comp.actorAnim)
            {
                comp.actorAnim.flipX = _flipX;
            }
            if (null != comp.shadowAnim)
            {
                comp.shadowAnim.flipX = _flipX;
            }
            if (null != comp.maskAnim)
            {
                comp.maskAnim.flipX = _flipX;
            }
        }
    }

    /// <summary>
    /// Count of EWCGAnimDirection values, computed once for the type; changeAnimSpeed walks
    /// direction indices from 0 to this count minus one.
    /// </summary>
    private static int _g_iDirectCount = System.Enum.GetValues(typeof(EWCGAnimDirection)).Length;
    /// <summary>
    /// Rebuilds each id with mergeInt from the state and a direction index. It therefore only
    /// reaches animations whose ids were registered through initAnim in that same merged form;
    /// changeSpeed skips ids it cannot find. Example: if the enum had four values, the state would
    /// be combined with indices 0, 1, 2 and 3.
    /// </summary>
    public void changeAnimSpeed(EWCGActorState _animType, float _speed)
    {
        long animId = 0;
        for (int i = 0; i < _g_iDirectCount; ++i)
        {
            animId = GarvaFen.ALCommon.mergeInt((int)_animType, i);
            for (int j = 0; j < componentList.Count; ++j)
            {
                ActorComponent comp = componentList[j];
                if (null != comp.actorAnim)
                {
                    comp.actorAnim.changeSpeed(animId, _speed);
                }
                if (null != comp.shadowAnim)
                {
                    comp.shadowAnim.changeSpeed(animId, _speed);
                }
                if (null != comp.maskAnim)
                {
                    comp.maskAnim.changeSpeed(animId, _speed);
                }
            }
        }
    }

    /// <summary>
    /// Sets one speed on every animation already registered on each animator, overwriting
    /// per-animation speeds set by the other overload; animations added later start at 1.
    /// </summary>
    public void changeAnimSpeed(float _speed)
    {
        ActorComponent comp = null;
        for (int j = 0; j < componentList.Count; ++j)
        {
            comp = componentList[j];
            if (null != comp.actorAnim)
            {
                comp.actorAnim.chengeGlobalSpeed(_speed);
            }
            if (null != comp.shadowAnim)
            {
                comp.shadowAnim.chengeGlobalSpeed(_speed);
            }
            if (null != comp.maskAnim)
            {
                comp.maskAnim.chengeGlobalSpeed(_speed);
            }
        }
    }

    /// <summary>
    /// Only body and mask renderers change; shadows keep their alpha.
    /// </summary>
    public void setAlpha(float _alpha)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null != comp.actor_renderer)
            {
                _setAlpha(comp.actor_renderer, _alpha);
            }
            if (null != comp.mask_renderer)
            {
                _setAlpha(comp.mask_renderer, _alpha);
            }
        }
    }

    /// <summary>
    /// A mask object is shown when _friend equals its part's mask_is_friend. For example, with
    /// mask_is_friend false, setRelation(false) shows the mask and setRelation(true) hides it.
    /// initAnim should run first, since that is where mask_is_friend is taken from the model.
    /// </summary>
    public void setRelation(bool _friend)
    {
        for (int i = 0; i < componentList.Count; ++i)
        {
            ActorComponent comp = componentList[i];
            if (null != comp.mask_renderer)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(comp.mask_renderer.gameObject, _friend == comp.mask_is_friend);
            }
        }
    }

    /// <summary>
    /// Both animator helpers do nothing when no Animator is assigned.
    /// </summary>
    public void setTrigger(string _trigger)
    {
        if (null != animator)
        {
            animator.SetTrigger(_trigger);
        }
    }

    public void setInt(string _int, int _value)
    {
        if (null != animator)
        {
            animator.SetInteger(_int, _value);
        }
    }

    /// <summary>
    /// Every entry whose compName matches exactly, by ordinal comparison, is switched, so entries
    /// sharing a name toggle together. A null or empty name changes nothing.
    /// </summary>
    public void setCompEnable(string _name, bool _show)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return;
        }
        for (int i = 0; i < showCompList.Count; ++i)
        {
            ShowComponent comp = showCompList[i];
            if (null == comp)
            {
                continue;
            }
            if (_name.Equals(comp.compName))
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(comp.go, _show);
            }
        }
    }

    /// <summary>
    /// Scratch colour reused by _setAlpha.
    /// </summary>
    private Color _m_tmpC;
    protected void _setAlpha(SpriteRenderer _spriteRender, float _alpha)
    {
        if (null == _spriteRender)
        {
            return;
        }
        // SpriteRenderer.color returns a struct copy, so the alpha is set on the copy and the
        // whole colour is written back.
        _m_tmpC = _spriteRender.color;
        _m_tmpC.a = _alpha;
        _spriteRender.color = _m_tmpC;
    }
}
