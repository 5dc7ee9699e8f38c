/*
 * Shared holder of the stage currently entered. Stages report entering and quitting through
 * _onStageEnter and _onStageQuit. Entering a different stage first quits the one before it, so
 * there is at most one current stage.
 */
namespace GarvaFen
{
    /// <summary>
    /// Keeps the current game stage.
    /// </summary>
    public class ALGameStageCore
    {
        private static ALGameStageCore _g_instance = new ALGameStageCore();

        private _AALBasicGameStage _m_gsCurGameStage = null;

        protected ALGameStageCore()
        {
        }

        public static ALGameStageCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALGameStageCore();
                }
                return _g_instance;
            }
        }

        public _AALBasicGameStage curGameStage
        {
            get { return _m_gsCurGameStage; }
        }

        protected internal void _onStageEnter(_AALBasicGameStage _stage)
        {
            // Re-entering the stage that is already current quits nothing and only stores it
            // again.
            if (null != _m_gsCurGameStage && _m_gsCurGameStage != _stage)
            {
                _m_gsCurGameStage.quitStage();
            }
            _m_gsCurGameStage = _stage;
        }

        protected internal void _onStageQuit(_AALBasicGameStage _stage)
        {
            // A quit from a stage that is no longer current is ignored, so a late quit cannot
            // clear a newer stage.
            if (_m_gsCurGameStage == _stage)
            {
                _m_gsCurGameStage = null;
            }
        }
    }
}
