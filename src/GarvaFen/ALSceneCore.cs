/*
 * Shared registry of scenes. It keeps one current scene per integer scene type in a dictionary,
 * plus a list of addition scenes that live beside them. Scenes report themselves through
 * _onSceneEnter and _onSceneQuit. The public quit methods only call quitScene on the matching
 * scenes and never edit the dictionary or list themselves. Enum overloads convert the value with
 * Convert.ToInt32 and forward it to the int versions.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// Keeps the current scene of each scene type and the addition scenes entered beside it.
    /// </summary>
    public class ALSceneCore
    {
        private static ALSceneCore _g_instance = new ALSceneCore();

        private Dictionary<int, _AALBasicScene> _m_dCurSceneDic = new Dictionary<int, _AALBasicScene>();
        private List<_AALBasicScene> _m_lAdditionSceneList = new List<_AALBasicScene>();

        protected ALSceneCore()
        {
        }

        public static ALSceneCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALSceneCore();
                }
                return _g_instance;
            }
        }

        public _AALBasicScene getCurScene(int _sceneType)
        {
            _AALBasicScene scene = null;
            // TryGetValue leaves scene null for a type with no current scene, so callers get null
            // rather than an exception.
            _m_dCurSceneDic.TryGetValue(_sceneType, out scene);
            return scene;
        }

        public _AALBasicScene getCurScene(System.Enum _sceneType)
        {
            return getCurScene(System.Convert.ToInt32(_sceneType));
        }

        public void quitCurScene(int _sceneType)
        {
            _AALBasicScene scene = getCurScene(_sceneType);
            if (null != scene)
            {
                scene.quitScene();
            }
        }

        public void quitCurScene(System.Enum _sceneType)
        {
            quitCurScene(System.Convert.ToInt32(_sceneType));
        }

        public void quitAllAdditionScene(int _sceneType)
        {
            // FindAll builds a separate list, so changes to _m_lAdditionSceneList made during
            // quitScene do not disturb this loop.
            List<_AALBasicScene> quitList = _m_lAdditionSceneList.FindAll(_scene => _scene.sceneTypeId == _sceneType);
            for (int i = 0; i < quitList.Count; i++)
            {
                quitList[i].quitScene();
            }
        }

        public void quitAllAdditionScene(System.Enum _sceneType)
        {
            quitAllAdditionScene(System.Convert.ToInt32(_sceneType));
        }

        /// <summary>
        /// Called by a scene that enters: an addition scene joins the list, another one quits the
        /// current scene of its type and takes its place.
        /// </summary>
        protected internal void _onSceneEnter(_AALBasicScene _scene)
        {
            if (_scene.isAdditionScene)
            {
                // Addition scenes never enter the dictionary, so they neither replace nor are
                // replaced by the current scene of their type; adding the same scene twice keeps
                // two entries.
                _m_lAdditionSceneList.Add(_scene);
                return;
            }
            _AALBasicScene curScene = getCurScene(_scene.sceneTypeId);
            // A scene entering again while it is already current does not quit itself.
            if (null != curScene && curScene != _scene)
            {
                curScene.quitScene();
            }
            _m_dCurSceneDic[_scene.sceneTypeId] = _scene;
        }

        protected internal void _onSceneQuit(_AALBasicScene _scene)
        {
            if (_scene.isAdditionScene)
            {
                // Remove takes out one entry only.
                _m_lAdditionSceneList.Remove(_scene);
                return;
            }
            // Only the scene still current for its type is removed, so a late quit from a replaced
            // scene leaves the newer one in place.
            if (getCurScene(_scene.sceneTypeId) == _scene)
            {
                _m_dCurSceneDic.Remove(_scene.sceneTypeId);
            }
        }
    }
}
