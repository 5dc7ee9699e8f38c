/*
 * Generic in-memory list of reference objects, filled from a set's refList by initData and then
 * searched by id, searched by predicate, or visited in order. Lookups are linear scans that return
 * the first match, or the type's default when nothing matches. The list is created in the
 * constructor and handed out directly through refList, so callers share and can change the same
 * instance.
 */
using System;
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 静态引用池内所有对象
    /// </summary>
    public class _TALBasicRefListCore <TRefObj> where TRefObj : _IALBasicRefObj
    {
        /// <summary>
        /// 静态对象引用
        /// </summary>
        List<TRefObj> _m_dicRef = null;

        public _TALBasicRefListCore ()
        {
            _m_dicRef = new List<TRefObj> ();
        }

        /// <summary>
        /// 引用列表
        /// </summary>
        public List<TRefObj> refList
        {
            get { return _m_dicRef; }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="_refSet">Ref set.</param>
        public void initData (_TALSOBasicRefSet <TRefObj> _refSet)
        {
            // A null set leaves the list as it was.
            if (null == _refSet)
            {
                return;
            }

            // Entries are appended without clearing, so calling this twice adds every entry again.
            int iSpriteRefLen = _refSet.refList.Count;
            for (int i = 0; i < iSpriteRefLen; ++ i)
            {
                TRefObj objRef = _refSet.refList [i];
                if (null == objRef)
                {
                    continue;
                }

                _m_dicRef.Add (objRef);
            }
        }

        /// <summary>
        /// 获取引用数据
        /// </summary>
        /// <returns>The ref.</returns>
        public TRefObj getRef (long _id)
        {
            for (int i = 0; i < _m_dicRef.Count; ++ i)
            {
                // If several entries share an id, the one added first is returned.
                if (_m_dicRef [i]._refId == _id)
                {
                    return _m_dicRef [i];
                }
            }

            // For reference-type objects, default is null, so callers must check the result.
            return default (TRefObj);
        }
        
        /// <summary>
        /// 获取引用数据
        /// </summary>
        /// <param name="_findFunc">Find func.</param>
        public TRefObj getRef (Func <TRefObj, bool> _findFunc)
        {
            for (int i = 0; i < _m_dicRef.Count; ++i)
            {
                if (_findFunc (_m_dicRef [i]))
                {
                    return _m_dicRef [i];
                }
            }

            return default(TRefObj);
        }

        /// <summary>
        /// 处理所有数据的明细
        /// </summary>
        /// <param name="_action">Action.</param>
        public void dealAllRef (Action <TRefObj> _action)
        {
            // A null action makes this a no-op.
            if (null == _action)
            {
                return;
            }

            for (int i = 0; i < _m_dicRef.Count; ++ i)
            {
                _action (_m_dicRef [i]);
            }
        }
    }
}
