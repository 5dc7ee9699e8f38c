namespace GarvaFen
{
    /// <summary>
    /// The game object part of ALResourceDataCore.
    /// </summary>
    public class ALGameObjectResourceMgr
    {
        public ALGameObjectResourceMgr()
        {
        }
    }
}
