using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// Something loaded once and used until discarded. load starts the loading the first time and
    /// calls each done delegate once the load is done, at once when it already is; the loading
    /// ends with _setLoadDone.
    /// </summary>
    public abstract class _AALBasicLoadObj
    {
        private bool _m_bIsLoading = false;
        private bool _m_bIsLoaded = false;
        private List<System.Action> _m_lDoneDelegateList = new List<System.Action>();

        protected _AALBasicLoadObj()
        {
        }

        public bool isLoading
        {
            get { return _m_bIsLoading; }
        }

        public bool isLoaded
        {
            get { return _m_bIsLoaded; }
        }

        protected abstract void _loadOp();
        protected abstract void _discard();

        public void load()
        {
            load(null);
        }

        public void load(System.Action _doneDelegate)
        {
            if (_m_bIsLoaded)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            if (null != _doneDelegate)
            {
                _m_lDoneDelegateList.Add(_doneDelegate);
            }
            if (_m_bIsLoading)
            {
                return;
            }
            _m_bIsLoading = true;
            _loadOp();
        }

        /// <summary>
        /// Calls _doneDelegate once the object is loaded, at once when it is; starts no loading.
        /// </summary>
        public void regLoadDoneDelegate(System.Action _doneDelegate)
        {
            if (null == _doneDelegate)
            {
                return;
            }
            if (_m_bIsLoaded)
            {
                _doneDelegate();
                return;
            }
            _m_lDoneDelegateList.Add(_doneDelegate);
        }

        protected void _setLoadDone()
        {
            if (!_m_bIsLoading)
            {
                return;
            }
            _m_bIsLoading = false;
            _m_bIsLoaded = true;
            List<System.Action> doneList = _m_lDoneDelegateList;
            _m_lDoneDelegateList = new List<System.Action>();
            for (int i = 0; i < doneList.Count; i++)
            {
                doneList[i]();
            }
        }

        /// <summary>
        /// Releases what was loaded; a later load loads again. Delegates still waiting are dropped.
        /// </summary>
        public void discard()
        {
            _m_lDoneDelegateList.Clear();
            if (!_m_bIsLoaded && !_m_bIsLoading)
            {
                return;
            }
            _m_bIsLoading = false;
            _m_bIsLoaded = false;
            _discard();
        }
    }
}
