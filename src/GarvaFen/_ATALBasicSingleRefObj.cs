using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// One reference object asset: init loads it from the resource core and calls back; obj is
    /// null until then, or when it can't be loaded.
    /// </summary>
    public abstract class _ATALBasicSingleRefObj<T> where T : UnityEngine.Object
    {
        private T _m_tObj = null;

        protected _ATALBasicSingleRefObj()
        {
        }

        protected abstract ALResourceCore _resCore { get; }
        protected abstract string _resPath { get; }
        protected abstract string _objName { get; }

        public T obj
        {
            get { return _m_tObj; }
        }

        public void init(Action _doneDelegate)
        {
            init(_doneDelegate, _doneDelegate);
        }

        /// <summary>
        /// Calls _failDelegate instead when the object can't be loaded.
        /// </summary>
        public void init(Action _doneDelegate, Action _failDelegate)
        {
            if (null != _m_tObj || null == _resCore)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            _resCore.loadAsset(_resPath, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                _m_tObj = _isSuc && null != _assetObj ? _assetObj.load(_objName, typeof(T)) as T : null;
                if (null == _m_tObj)
                {
                    Debug.LogError("Load ref obj: " + _resPath + " - " + _objName + " fail!");
                    if (null != _failDelegate)
                    {
                        _failDelegate();
                    }
                    return;
                }
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
            }, null);
        }
    }
}
