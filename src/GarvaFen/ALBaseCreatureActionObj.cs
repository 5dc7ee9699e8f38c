namespace GarvaFen
{
    /// <summary>
    /// An action that a creature plays, at the creature's time scale times its own.
    /// </summary>
    public class ALBaseCreatureActionObj
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;
        private float _m_fTimeScale;

        public ALBaseCreatureActionObj(_AALBasicCreatureControl _creatureControl, float _timeScale)
        {
            _m_ccCreatureControl = _creatureControl;
            _m_fTimeScale = _timeScale;
        }

        public _AALBasicCreatureControl creatureControl
        {
            get { return _m_ccCreatureControl; }
        }

        public float getRealTimeScale()
        {
            return _m_fTimeScale;
        }
    }
}
