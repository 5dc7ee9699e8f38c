using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// Loads and discards the windows of one part of the game together. loadAllObj loads every
    /// object of _getLoadObjList and calls its delegate once all are loaded: all at once, or one
    /// after another when the manager is made with _isLoadAtOnce false.
    /// </summary>
    public abstract class _AALUIWndMgr
    {
        private bool _m_bIsLoadAtOnce;
        private List<_AALBasicLoadObj> _m_lLoadObjList = null;
        private long _m_lLoadSerialize = 0;

        protected _AALUIWndMgr(bool _isLoadAtOnce)
        {
            _m_bIsLoadAtOnce = _isLoadAtOnce;
        }

        protected abstract void _getLoadObjList(List<_AALBasicLoadObj> _recList);

        public void loadAllObj(System.Action _doneDelegate)
        {
            if (null == _m_lLoadObjList)
            {
                _m_lLoadObjList = new List<_AALBasicLoadObj>();
                _getLoadObjList(_m_lLoadObjList);
            }
            long serialize = ++_m_lLoadSerialize;
            List<_AALBasicLoadObj> loadList = _m_lLoadObjList;
            if (loadList.Count == 0)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            if (_m_bIsLoadAtOnce)
            {
                ALStepCounter stepCounter = new ALStepCounter();
                stepCounter.chgTotalStepCount(loadList.Count);
                stepCounter.regAllDoneDelegate(() =>
                {
                    if (serialize == _m_lLoadSerialize && null != _doneDelegate)
                    {
                        _doneDelegate();
                    }
                });
                for (int i = 0; i < loadList.Count; i++)
                {
                    loadList[i].load(stepCounter.addDoneStepCount);
                }
                return;
            }
            _loadFrom(loadList, 0, serialize, _doneDelegate);
        }

        protected void _loadFrom(List<_AALBasicLoadObj> _loadList, int _index, long _serialize, System.Action _doneDelegate)
        {
            if (_serialize != _m_lLoadSerialize)
            {
                return;
            }
            if (_index >= _loadList.Count)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            _loadList[_index].load(() => _loadFrom(_loadList, _index + 1, _serialize, _doneDelegate));
        }

        /// <summary>
        /// Discards every object, those that were loaded on their own too; a load still running calls nothing.
        /// </summary>
        public void discardAllObj()
        {
            _m_lLoadSerialize++;
            if (null == _m_lLoadObjList)
            {
                _m_lLoadObjList = new List<_AALBasicLoadObj>();
                _getLoadObjList(_m_lLoadObjList);
            }
            for (int i = 0; i < _m_lLoadObjList.Count; i++)
            {
                _m_lLoadObjList[i].discard();
            }
        }
    }
}
