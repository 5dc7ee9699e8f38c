namespace GarvaFen
{
    /// <summary>
    /// One user's hold on a loaded object: createObj gives the user's copy and puts this hold in a
    /// container, discard gives the copy back and ends the hold.
    /// </summary>
    public abstract class _ATALObjResObj<T> : _IALObjResObjInterface where T : UnityEngine.Object
    {
        private _ATALLoadedObjInfo<T> _m_loiLoadedInfo;
        private T _m_tCloneObj = null;
        private _AALResObjContainer _m_rcContainer = null;
        private bool _m_bIsDiscarded = false;

        protected _ATALObjResObj(_ATALLoadedObjInfo<T> _loadedInfo)
        {
            _m_loiLoadedInfo = _loadedInfo;
            _m_loiLoadedInfo._addRef();
        }

        public _ATALLoadedObjInfo<T> loadedInfo
        {
            get { return _m_loiLoadedInfo; }
        }

        public int mainId
        {
            get { return _m_loiLoadedInfo.mainId; }
        }

        public int subId
        {
            get { return _m_loiLoadedInfo.subId; }
        }

        /// <summary>
        /// The loaded object itself, not a copy.
        /// </summary>
        public T obj
        {
            get { return _m_loiLoadedInfo.obj; }
        }

        /// <summary>
        /// Another hold on the same loaded object.
        /// </summary>
        public abstract _ATALObjResObj<T> cloneResObj();

        /// <summary>
        /// The copy of this hold, made on the first call; the container discards the hold with
        /// itself.
        /// </summary>
        public T createObj(_AALResObjContainer _container)
        {
            if (_m_bIsDiscarded)
            {
                return null;
            }
            if (null == _m_tCloneObj)
            {
                _m_tCloneObj = _m_loiLoadedInfo._cloneObj();
            }
            if (null != _container && _container != _m_rcContainer)
            {
                if (null != _m_rcContainer)
                {
                    _m_rcContainer._removeResObj(this);
                }
                _m_rcContainer = _container;
                _container._addReObj(this);
            }
            return _m_tCloneObj;
        }

        public void discard()
        {
            if (_m_bIsDiscarded)
            {
                return;
            }
            _m_bIsDiscarded = true;
            if (null != _m_rcContainer)
            {
                _AALResObjContainer container = _m_rcContainer;
                _m_rcContainer = null;
                container._removeResObj(this);
            }
            if (null != _m_tCloneObj)
            {
                _m_loiLoadedInfo._releaseCloneObj(_m_tCloneObj);
                _m_tCloneObj = null;
            }
            _m_loiLoadedInfo._removeRef();
        }
    }
}
