namespace GarvaFen
{
    /// <summary>
    /// Counts done steps against a total and calls the registered delegate once, when the done
    /// count reaches the total. A delegate registered after all steps are done is called at once.
    /// </summary>
    public class ALStepCounter
    {
        private int _m_iTotalStepCount = 0;
        private int _m_iDoneStepCount = 0;
        private System.Action _m_dAllDoneDelegate = null;

        public ALStepCounter()
        {
        }

        public int totalStepCount
        {
            get { return _m_iTotalStepCount; }
        }

        public int doneStepCount
        {
            get { return _m_iDoneStepCount; }
        }

        public bool isAllDone
        {
            get { return _m_iTotalStepCount > 0 && _m_iDoneStepCount >= _m_iTotalStepCount; }
        }

        /// <summary>
        /// Clears the counts and drops the delegate, so a step counted late calls nothing.
        /// </summary>
        public void resetStepInfo()
        {
            _m_iTotalStepCount = 0;
            _m_iDoneStepCount = 0;
            _m_dAllDoneDelegate = null;
        }

        public void resetAll()
        {
            resetStepInfo();
        }

        /// <summary>
        /// Adds steps to the total, so a caller may count each kind of step with its own call.
        /// </summary>
        public void chgTotalStepCount(int _totalCount)
        {
            _m_iTotalStepCount += _totalCount;
            _checkDone();
        }

        public void regAllDoneDelegate(System.Action _delegate)
        {
            _m_dAllDoneDelegate += _delegate;
            _checkDone();
        }

        public void addDoneStepCount()
        {
            _m_iDoneStepCount++;
            _checkDone();
        }

        protected void _checkDone()
        {
            if (!isAllDone || null == _m_dAllDoneDelegate)
            {
                return;
            }
            // Dropped before the call, so it runs once even if the delegate counts more steps.
            System.Action doneDelegate = _m_dAllDoneDelegate;
            _m_dAllDoneDelegate = null;
            doneDelegate();
        }
    }
}
