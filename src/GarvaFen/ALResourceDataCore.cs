/*
 * Lazily creates one shared object that holds a texture resource manager and a game object
 * resource manager, both built in its protected constructor.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 资源数据解析核心类
    /// </summary>
    public class ALResourceDataCore
    {
        //单例对象
        private static ALResourceDataCore g_instance = null;

        public ALTexture2DResourceMgr textureMgr;
        public ALGameObjectResourceMgr gameObjectMgr;

        protected ALResourceDataCore()
        {
            textureMgr = new ALTexture2DResourceMgr();
            gameObjectMgr = new ALGameObjectResourceMgr();
        }

        public static ALResourceDataCore Instance
        {
            get
            {
                // The first read of Instance builds the object, and later reads return that same
                // one.
                if (g_instance == null)
                {
                    g_instance = new ALResourceDataCore();
                }
                return g_instance;
            }
        }
    }
}
