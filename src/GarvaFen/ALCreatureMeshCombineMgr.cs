using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// The creatures whose mesh parts changed and are to be combined again.
    /// </summary>
    public class ALCreatureMeshCombineMgr
    {
        private static ALCreatureMeshCombineMgr _g_instance = new ALCreatureMeshCombineMgr();
        private List<ALCreatureAdditionObjMgr> _m_lNeedCombineList = new List<ALCreatureAdditionObjMgr>();

        public static ALCreatureMeshCombineMgr instance
        {
            get { return _g_instance; }
        }

        public void addNeedCombineMgr(ALCreatureAdditionObjMgr _mgr)
        {
            if (null != _mgr && !_m_lNeedCombineList.Contains(_mgr))
            {
                _m_lNeedCombineList.Add(_mgr);
            }
        }

        /// <summary>
        /// Takes the list of creatures to combine, leaving it empty.
        /// </summary>
        public List<ALCreatureAdditionObjMgr> popNeedCombineMgrList()
        {
            List<ALCreatureAdditionObjMgr> list = _m_lNeedCombineList;
            _m_lNeedCombineList = new List<ALCreatureAdditionObjMgr>();
            return list;
        }
    }
}
