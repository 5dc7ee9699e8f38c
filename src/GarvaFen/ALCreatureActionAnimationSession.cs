/*
 * Runs an animation for a creature action object. The constructor reads the creature control and
 * the real-time scale from that parent and passes them, with the serial number and animation info,
 * to the base session. The scale is queried once, so later changes on the parent do not reach this
 * session. The parent stays readable until the session is disabled.
 */
using UnityEngine;

/// <summary>
/// 角色动作播放器，附带播放，特效，障碍物等组件
/// </summary>
namespace GarvaFen
{
    // 角色动作行为
    public class ALCreatureActionAnimationSession : ALCreatureAnimationSession
    {
        /// <summary>
        /// 父对象
        /// </summary>
        private ALBaseCreatureActionObj _m_aoParentActionObj;
        //-------------------------------------------------------------------
        public ALCreatureActionAnimationSession( ALBaseCreatureActionObj _parentObj, int _serialize, ALSOBaseAnimationInfo _animationInfo )
            : base( _parentObj.creatureControl, _serialize, _parentObj.getRealTimeScale(), _animationInfo )
        {
            // Stored so the session can reach the action that started it through parentActionObj.
            _m_aoParentActionObj    =   _parentObj;
        }
        //-----------------------------------------------------------------------------------------------------
        public ALBaseCreatureActionObj parentActionObj
        {
            get { return _m_aoParentActionObj; }
        }
        //-----------------------------------------------------------------------------------------------------
        public override void onDisable()
        {
            base.onDisable();
            // Dropped only after the base disable logic has run, so parentActionObj returns null
            // from then on.
            _m_aoParentActionObj = null;
        }
    }
}
