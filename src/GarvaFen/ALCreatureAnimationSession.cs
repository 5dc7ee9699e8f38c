/*
 * Records one animation play on a creature control. The serialize number, time scale and animation
 * info are fixed at construction, and the only changing state is the enabled flag, which onDisable
 * clears.
 */
namespace GarvaFen
{
    /// <summary>
    /// One playing of an animation on a creature, until onDisable.
    /// </summary>
    public class ALCreatureAnimationSession
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;
        private int _m_iSerialize;
        private float _m_fTimeScale;
        private ALSOBaseAnimationInfo _m_aiAnimationInfo;
        /// <summary>
        /// Starts true; only onDisable changes it and nothing here sets it back, so a disabled
        /// session stays disabled.
        /// </summary>
        private bool _m_bIsEnable = true;

        public ALCreatureAnimationSession(_AALBasicCreatureControl _creatureControl, int _serialize, float _timeScale, ALSOBaseAnimationInfo _animationInfo)
        {
            _m_ccCreatureControl = _creatureControl;
            _m_iSerialize = _serialize;
            _m_fTimeScale = _timeScale;
            _m_aiAnimationInfo = _animationInfo;
        }

        public _AALBasicCreatureControl creatureControl { get { return _m_ccCreatureControl; } }
        public int serialize { get { return _m_iSerialize; } }
        public float timeScale { get { return _m_fTimeScale; } }
        public ALSOBaseAnimationInfo animationInfo { get { return _m_aiAnimationInfo; } }
        public bool isEnable { get { return _m_bIsEnable; } }

        /// <summary>
        /// Virtual, so a subclass can add its own stop work; an override that skips the base call
        /// leaves isEnable true.
        /// </summary>
        public virtual void onDisable()
        {
            _m_bIsEnable = false;
        }
    }
}
