/*
 * Wraps one engine Scene. discard starts an asynchronous unload only when the scene is valid and
 * still loaded, and leaves any other scene alone.
 */
using UnityEngine.SceneManagement;

namespace GarvaFen
{
    /// <summary>
    /// A loaded engine scene; discard unloads it.
    /// </summary>
    public class ALSceneInfo
    {
        private Scene _m_sScene;

        public ALSceneInfo(Scene _scene)
        {
            _m_sScene = _scene;
        }

        public Scene scene
        {
            get { return _m_sScene; }
        }

        public void discard()
        {
            if (_m_sScene.IsValid() && _m_sScene.isLoaded)
            {
                SceneManager.UnloadSceneAsync(_m_sScene);
            }
        }
    }
}
