/*
 * Declares an empty internal class with no members.
 */
namespace Assets.Scripts.WCGClient.WCGScenes.WCGUIScene.GUIScene.AddScene
{
    class WCGGGUIAddSceneSearchCheckReady
    {
    }
}
