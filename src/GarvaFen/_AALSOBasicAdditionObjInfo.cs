using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// What an addition object of a creature is made from: createObj makes its copy for a
    /// creature, discardObj releases it.
    /// </summary>
    [System.Serializable]
    public abstract class _AALSOBasicAdditionObjInfo
    {
        public string objName;

        protected abstract GameObject _getResGameObject(_AALBasicCreatureControl _creatureControl);
        protected abstract void _onCreateObj();
        protected abstract void _onDiscardObj();

        public GameObject createObj(_AALBasicCreatureControl _creatureControl)
        {
            GameObject res = _getResGameObject(_creatureControl);
            if (null == res)
            {
                return null;
            }
            GameObject go = GameObject.Instantiate(res) as GameObject;
            _onCreateObj();
            return go;
        }

        public void discardObj(GameObject _obj)
        {
            ALCommon.releaseGameObj(_obj);
            _onDiscardObj();
        }
    }
}
