/*
 * Holds a single process-wide settings object with a layer mask for map items, created eagerly and
 * reached through instance.
 */
using UnityEngine;


namespace GarvaFen {
    public class ALGlobalControl {
        protected ALGlobalControl() {
        }
        public static ALGlobalControl instance {
            get {
                if ( null == g_instance )
                    g_instance = new ALGlobalControl();
                return g_instance;
            }
        }
        public int mapItemLayerMask = 0;
        static private ALGlobalControl g_instance = new ALGlobalControl();
    }
}
