/*
 * Keeps loaded textures under a key merged from a resource index's main and sub id, and runs at
 * most one _loadTexture per key at a time. addTexture answers at once from the kept textures;
 * otherwise it queues the delegate in the key's pending list, and the first request for a key also
 * starts the load. When the load ends, the pending list is taken out before any callback runs, a
 * non-null texture is kept, and every delegate still queued gets the result. removeLoadTextureReq
 * only takes a delegate off a pending list, and the load itself goes on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Textures of windows by resource index, loaded once through _loadTexture and kept: each
    /// request gets the texture at once when it is kept, else when its load ends, unless the
    /// request is removed before.
    /// </summary>
    public abstract class _AALUITextureCacheMgr
    {
        /// <summary>
        /// A null result is never stored here, so a key whose load failed is loaded again on its
        /// next request.
        /// </summary>
        private Dictionary<long, Texture> _m_dTextureDic = new Dictionary<long, Texture>();
        /// <summary>
        /// A key is in this map only between the first request and the end of its load.
        /// </summary>
        private Dictionary<long, List<Action<Texture>>> _m_dLoadingReqDic = new Dictionary<long, List<Action<Texture>>>();

        protected _AALUITextureCacheMgr()
        {
        }

        /// <summary>
        /// Loads the texture of _indexInfo and hands it, or null, to _doneDelegate.
        /// </summary>
        protected abstract void _loadTexture(ALBasicResIndexInfo _indexInfo, Action<Texture> _doneDelegate);

        public void addTexture(ALBasicResIndexInfo _indexInfo, Action<Texture> _setDelegate)
        {
            if (null == _indexInfo || null == _setDelegate)
            {
                return;
            }
            long key = ALCommon.mergeInt(_indexInfo.mainId, _indexInfo.subId);
            Texture texture = null;
            if (_m_dTextureDic.TryGetValue(key, out texture))
            {
                _setDelegate(texture);
                return;
            }
            List<Action<Texture>> reqList = null;
            if (_m_dLoadingReqDic.TryGetValue(key, out reqList))
            {
                reqList.Add(_setDelegate);
                return;
            }
            reqList = new List<Action<Texture>>();
            reqList.Add(_setDelegate);
            // The list is registered before _loadTexture is called, so a load that calls back at
            // once still finds the list and empties it.
            _m_dLoadingReqDic.Add(key, reqList);
            _loadTexture(_indexInfo, (Texture _texture) =>
            {
                List<Action<Texture>> doneList = null;
                if (_m_dLoadingReqDic.TryGetValue(key, out doneList))
                {
                    // The list is removed before the delegates run, so a delegate that calls
                    // addTexture for the same key either gets the kept texture or starts a fresh
                    // load, and never adds to the list being walked.
                    _m_dLoadingReqDic.Remove(key);
                }
                if (null != _texture)
                {
                    _m_dTextureDic[key] = _texture;
                }
                if (null == doneList)
                {
                    return;
                }
                for (int i = 0; i < doneList.Count; i++)
                {
                    doneList[i](_texture);
                }
            });
        }

        public void removeLoadTextureReq(ALBasicResIndexInfo _indexInfo, Action<Texture> _setDelegate)
        {
            if (null == _indexInfo)
            {
                return;
            }
            List<Action<Texture>> reqList = null;
            if (_m_dLoadingReqDic.TryGetValue(ALCommon.mergeInt(_indexInfo.mainId, _indexInfo.subId), out reqList))
            {
                // Only the pending list is touched. If the list becomes empty, the load still runs
                // and its texture is still kept for later requests.
                reqList.Remove(_setDelegate);
            }
        }
    }
}
