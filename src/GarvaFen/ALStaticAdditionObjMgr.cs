/*
 * Shared list of addition objects tied to no creature. Objects are added and removed only through
 * the protected internal register methods, and the list itself is not exposed.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// The addition objects that belong to no creature.
    /// </summary>
    public class ALStaticAdditionObjMgr
    {
        private static ALStaticAdditionObjMgr _g_instance = new ALStaticAdditionObjMgr();
        private List<ALCreatureAdditionObj> _m_lAdditionObjList = new List<ALCreatureAdditionObj>();

        public static ALStaticAdditionObjMgr instance
        {
            get { return _g_instance; }
        }

        protected internal void _regAdditionObj(ALCreatureAdditionObj _obj)
        {
            _m_lAdditionObjList.Add(_obj);
        }

        protected internal void _unregAdditionObj(ALCreatureAdditionObj _obj)
        {
            // Removes only the first match and ignores an object not in the list.
            _m_lAdditionObjList.Remove(_obj);
        }
    }
}
