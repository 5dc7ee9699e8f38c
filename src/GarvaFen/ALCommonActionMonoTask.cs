namespace GarvaFen
{
    /// <summary>
    /// A mono task that runs one action; a null action is skipped.
    /// </summary>
    public class ALCommonActionMonoTask : _IALBaseMonoTask
    {
        private System.Action _m_aAction = null;

        public ALCommonActionMonoTask(System.Action _action)
        {
            _m_aAction = _action;
        }

        public void deal()
        {
            if (null == _m_aAction)
            {
                return;
            }
            _m_aAction();
        }
    }
}
