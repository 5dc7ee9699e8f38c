using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// Runs mono tasks on the main loop, in the pass that _AALMonoMain's Update makes once a frame.
    /// A task added with addMonoTask runs in the next pass, or in the pass that is running, as one
    /// added by a task does; one added with addNextFrameTask runs in the pass of the next frame,
    /// never in the one that is running; one added with a delay runs in the first pass at least
    /// that many seconds later. Adding is safe from any thread.
    /// </summary>
    public class ALMonoTaskMgr
    {
        private static ALMonoTaskMgr _g_instance = new ALMonoTaskMgr();

        private object _m_oLock = new object();
        // Frame count of the passes so far and time of the latest pass, in seconds
        private long _m_lFrame = 0;
        private float _m_fNowTime = 0;
        private List<_IALBaseMonoTask> _m_lCurTaskList = new List<_IALBaseMonoTask>();
        private List<KeyValuePair<long, _IALBaseMonoTask>> _m_lNextFrameTaskList = new List<KeyValuePair<long, _IALBaseMonoTask>>();
        private List<KeyValuePair<float, _IALBaseMonoTask>> _m_lDelayTaskList = new List<KeyValuePair<float, _IALBaseMonoTask>>();
        private List<_IALBaseMonoTask> _m_lDealList = new List<_IALBaseMonoTask>();

        protected ALMonoTaskMgr()
        {
        }

        public static ALMonoTaskMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALMonoTaskMgr();
                }
                return _g_instance;
            }
        }

        public void addMonoTask(_IALBaseMonoTask _task)
        {
            if (null == _task)
            {
                return;
            }
            lock (_m_oLock)
            {
                _m_lCurTaskList.Add(_task);
            }
        }

        /// <summary>
        /// Runs _task once _delayTime seconds have passed; a delay of zero or less is addMonoTask.
        /// Tasks due in the same pass run in the order of their due times, then of adding.
        /// </summary>
        public void addMonoTask(_IALBaseMonoTask _task, float _delayTime)
        {
            if (null == _task)
            {
                return;
            }
            if (_delayTime <= 0)
            {
                addMonoTask(_task);
                return;
            }
            lock (_m_oLock)
            {
                float dueTime = _m_fNowTime + _delayTime;
                int index = _m_lDelayTaskList.Count;
                while (index > 0 && _m_lDelayTaskList[index - 1].Key > dueTime)
                {
                    index--;
                }
                _m_lDelayTaskList.Insert(index, new KeyValuePair<float, _IALBaseMonoTask>(dueTime, _task));
            }
        }

        public void addNextFrameTask(_IALBaseMonoTask _task)
        {
            if (null == _task)
            {
                return;
            }
            lock (_m_oLock)
            {
                _m_lNextFrameTaskList.Add(new KeyValuePair<long, _IALBaseMonoTask>(_m_lFrame + 1, _task));
            }
        }

        /// <summary>
        /// One pass a frame: _nowTime is the frame's time in seconds. Runs the next-frame tasks
        /// added before this pass, the delayed tasks now due and the tasks added with no delay, then
        /// those that they add with no delay, until none is left.
        /// </summary>
        public void dealFrame(float _nowTime)
        {
            int i = 0;
            lock (_m_oLock)
            {
                _m_lFrame++;
                _m_fNowTime = _nowTime;
                for (i = 0; i < _m_lNextFrameTaskList.Count && _m_lNextFrameTaskList[i].Key <= _m_lFrame; i++)
                {
                    _m_lDealList.Add(_m_lNextFrameTaskList[i].Value);
                }
                _m_lNextFrameTaskList.RemoveRange(0, i);
                for (i = 0; i < _m_lDelayTaskList.Count && _m_lDelayTaskList[i].Key <= _nowTime; i++)
                {
                    _m_lDealList.Add(_m_lDelayTaskList[i].Value);
                }
                _m_lDelayTaskList.RemoveRange(0, i);
                _m_lDealList.AddRange(_m_lCurTaskList);
                _m_lCurTaskList.Clear();
            }

            while (_m_lDealList.Count > 0)
            {
                List<_IALBaseMonoTask> dealList = _m_lDealList;
                _m_lDealList = new List<_IALBaseMonoTask>();
                for (i = 0; i < dealList.Count; i++)
                {
                    // A task that fails is logged and the others still run, as each mono's Update
                    // is in the engine.
                    try
                    {
                        dealList[i].deal();
                    }
                    catch (System.Exception _e)
                    {
                        UnityEngine.Debug.LogException(_e);
                    }
                }
                lock (_m_oLock)
                {
                    _m_lDealList.AddRange(_m_lCurTaskList);
                    _m_lCurTaskList.Clear();
                }
            }
        }
    }
}
