/*
 * Card information scene that layers detail windows as a stack of states. Each state shows its
 * window in OnEnter and hides it in OnExit; an Exclusive state replaces the visible top state,
 * while a Parallel one opens on top of it. enterNewState pushes states, entering the scene first
 * when needed, and exitCurState pops them, re-entering the state below an Exclusive one and
 * quitting the scene when the stack empties. The card-up queue window is hidden while states are
 * shown and restored when the scene quits.
 */
using System.Collections.Generic;
using UnityEngine;

/// --------------------------------------------
/// WCGGGUIAddSceneCardInfo
/// --------------------------------------------
public class WCGGGUIAddSceneCardInfo : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>
{
    /// <summary>
    /// Scratch slot for the state being switched; enterNewState sets it back to null when it
    /// finishes.
    /// </summary>
    public DetailStateBase nowState;
    public enum StateMode
    {
        Exclusive,
        Parallel,
    }

    /// <summary>
    /// The top of the stack is the current state; a fresh stack is made on each scene
    /// initialization.
    /// </summary>
    Stack<DetailStateBase> recordStates = new Stack<DetailStateBase>();

    public abstract class DetailStateBase
    {
        public abstract StateMode Mode { get; }
        public abstract void OnEnter();
        public abstract void OnExit();
    }
    public class CardInfoState : DetailStateBase
    {
        readonly WCGCardInfo _m_dCardInfo;
        public CardInfoState( WCGCardInfo _cardInfo)
        {
            _m_dCardInfo = _cardInfo;
        }
        public override StateMode Mode
        {
            get { return StateMode.Exclusive; }
        }
        public override void OnEnter()
        {
            // With a null card nothing is shown, yet the state is still pushed, so a later exit
            // only hides the window.
            if ( _m_dCardInfo == null )
            {
                return;
            }

            WCGGGUIWndCardInfo.instance.showWnd();
            WCGGGUIWndCardInfo.instance.refreshCard( _m_dCardInfo );
        }
        public override void OnExit()
        {
            WCGGGUIWndCardInfo.instance.hideWnd();
        }
    }
    // 卡牌详情状态
    public class CardDetailState : DetailStateBase
    {
        readonly WCGCardInfo _m_dCradInfo;
        public CardDetailState( WCGCardInfo _cardInfo )
        {
            _m_dCradInfo = _cardInfo;
        }

        public override StateMode Mode
        {
            get { return StateMode.Parallel; }
        }

        public override void OnEnter()
        {
            if (null == _m_dCradInfo)
            {
                return;
            }

            WCGGGUIWndCardDetail.instance.showWnd();
            WCGGGUIWndCardDetail.instance.setCardDetail( _m_dCradInfo );
        }

        public override void OnExit()
        {
            WCGGGUIWndCardDetail.instance.hideWnd();
        }
    }
    // 建筑详情状态
    public class BuildingDetailState : DetailStateBase
    {
        readonly WCGActorRefObj _m_actorRef;
        readonly int _m_iLevel;
        public BuildingDetailState( WCGActorRefObj _actorRef, int _level )
        {
            _m_actorRef = _actorRef;
            _m_iLevel = _level;
        }

        public override StateMode Mode
        {
            get { return StateMode.Parallel; }
        }

        public override void OnEnter()
        {
            if (null == _m_actorRef)
            {
                return;
            }

            WCGGGUIWndBuildingDetail.instance.showWnd();
            WCGGGUIWndBuildingDetail.instance.setBuildingDetail( _m_actorRef, _m_iLevel );
        }

        public override void OnExit()
        {
            WCGGGUIWndBuildingDetail.instance.hideWnd();
        }
    }
    // 英雄技能详情状态
    public class HeroSkillDetailState : DetailStateBase
    {
        readonly WCGSkillRefObj _m_skillRef;
        public HeroSkillDetailState( WCGSkillRefObj _skillRef )
        {
            _m_skillRef = _skillRef;
        }

        public override StateMode Mode
        {
            get { return StateMode.Parallel; }
        }

        public override void OnEnter()
        {
            if ( null == _m_skillRef )
            {
                return;
            }

            WCGGGUIWndHeroSkillDetail.instance.showWnd();
            WCGGGUIWndHeroSkillDetail.instance.setHeroSkillDetail( _m_skillRef );
        }

        public override void OnExit()
        {
            WCGGGUIWndHeroSkillDetail.instance.hideWnd();
        }
    }
    // 卡牌属性详情状态
    public class CardPropertyDetailState : DetailStateBase
    {
        readonly WCGActorRefObj _m_actorRef;
        readonly ActorPanelProperty _m_panelProperty;

        public CardPropertyDetailState(WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty, Vector2 _showPos)
        {
            _m_actorRef = _actorRef;
            _m_panelProperty = _panelProperty;
        }

        public override StateMode Mode
        {
            get { return StateMode.Parallel; }
        }

        public override void OnEnter()
        {
            if ( null == _m_actorRef || null == _m_panelProperty )
            {
                return;
            }

            WCGGGUIWndCardPropertyDetail.instance.showWnd();
            WCGGGUIWndCardPropertyDetail.instance.setCardPropertyDetail( _m_actorRef, _m_panelProperty );
        }

        public override void OnExit()
        {
            WCGGGUIWndCardPropertyDetail.instance.hideWnd();
        }
    }



    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        var stepCounter = new GarvaFen.ALStepCounter();
        stepCounter.chgTotalStepCount( 1 );
        stepCounter.regAllDoneDelegate( setSceneInited );

        // A one-step counter: setSceneInited runs once the card info window manager has loaded all
        // its objects.
        WCGGGUICardInfoWndMgr.instance.loadAllObj( stepCounter.addDoneStepCount );
    }

    protected override void _onQuitScene()
    {
        WCGGGUICardInfoWndMgr.instance.discardAllObj();
        // Restores the card-up queue window that enterNewState hides, so it is visible again after
        // this scene closes.
        if (!WCGGGUIWndCardUpQueue.instance.isShow)
        {
            WCGGGUIWndCardUpQueue.instance.showWnd();
        }
    }

    protected override void _onSceneInited()
    {
        // Each visit starts with an empty state stack.
        recordStates = new Stack<DetailStateBase>();
    }



    /*
     * 详情小窗（队列节点打开和关闭，不进状态栈）
     */
    public void showCardPropertyDetail( WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty )
    {
        // These detail windows open and close directly and never enter the state stack, so
        // exitCurState does not close them.
        WCGGGUIWndCardPropertyDetail.instance.showWnd();
        WCGGGUIWndCardPropertyDetail.instance.setCardPropertyDetail( _actorRef, _panelProperty );
    }

    public void hideCardPropertyDetail()
    {
        WCGGGUIWndCardPropertyDetail.instance.hideWnd();
    }

    public void showCardSPDetail( WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty )
    {
        WCGGGUIWndCardSPDetail.instance.showWnd( _actorRef, _panelProperty );
    }

    public void showCardSkillDetail( long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPos )
    {
        WCGGGUIWndCardSkillDetail.instance.showWnd( _cardId, _cardLevel, _skillRef, _showPos );
    }

    public void hideCardSkillDetail()
    {
        WCGGGUIWndCardSkillDetail.instance.hideWnd();
    }

    /*
     * 状态切换
     */
    // 新状态
    public void enterNewState( DetailStateBase _toState )
    {
        if(null == _toState)
        {
            return;
        }

        // Not entered yet: the scene is entered and this same call is repeated from the enter
        // delegate, so the state is applied only after entry.
        if ( !isEntered )
        {
            enterScene();
            regEnterDelegate( () =>
            {
                enterNewState( _toState );
            } );
            return;
        }

        if(WCGGGUIWndCardUpQueue.instance.isShow)
        {
            WCGGGUIWndCardUpQueue.instance.hideWnd();
        }
        // An Exclusive state first exits the current top state, while a Parallel one leaves it
        // shown. Example: after CardInfoState (Exclusive), pushing CardDetailState (Parallel)
        // keeps both visible, while pushing another CardInfoState hides the first.
        if ( _toState.Mode == StateMode.Exclusive )
        {
            if ( recordStates.Count > 0 )
            {
                nowState = recordStates.Peek();
                if ( null != nowState )
                {
                    nowState.OnExit();
                }
            }
        }
        nowState = _toState;
        nowState.OnEnter();
        recordStates.Push( nowState );
        nowState = null;
    }
    // 退出当前状态
    public void exitCurState()
    {
        // 当退出已不存在层的时候
        if ( recordStates.Count == 0 )
        {
            // Exiting with an empty stack closes the scene.
            quitScene();
            return;
        }

        // 弹出当前层
        nowState = recordStates.Peek();
        if (null != nowState)
        {
            nowState.OnExit();
            recordStates.Pop();

            // 当退出已经不存在层，表示退出界面
            if(recordStates.Count == 0)
            {
                // Popping the last state also closes the scene.
                quitScene();
                return;
            }

            // 排他模式，回到之前状态
            if ( nowState.Mode == StateMode.Exclusive )
            {
                nowState = recordStates.Peek();
                if (null != nowState)
                {
                    nowState.OnEnter();
                }
            }
            nowState = null;
        }
    }
}
