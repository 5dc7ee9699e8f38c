using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// One loaded asset bundle of a resource core.
    /// </summary>
    public class ALAssetBundleObj
    {
        private string _m_sAssetPath;
        private AssetBundle _m_abAssetBundle;
        private bool _m_bIsStatic = false;

        public ALAssetBundleObj(string _assetPath, AssetBundle _assetBundle)
        {
            _m_sAssetPath = _assetPath;
            _m_abAssetBundle = _assetBundle;
        }

        public string assetPath
        {
            get { return _m_sAssetPath; }
        }

        public AssetBundle assetBundle
        {
            get { return _m_abAssetBundle; }
        }

        /// <summary>
        /// Marked by a caller that keeps the bundle for the whole run.
        /// </summary>
        public bool isStatic
        {
            get { return _m_bIsStatic; }
        }

        public void staticAssetBundle()
        {
            _m_bIsStatic = true;
        }

        public Object load(string _objName)
        {
            if (null == _m_abAssetBundle)
            {
                return null;
            }
            return _m_abAssetBundle.LoadAsset(_objName);
        }

        /// <summary>
        /// The object of the bundle of that name and type.
        /// </summary>
        public Object load(string _objName, System.Type _type)
        {
            if (null == _m_abAssetBundle)
            {
                return null;
            }
            return _m_abAssetBundle.LoadAsset(_objName, _type);
        }
    }
}
