namespace GarvaFen
{
    /// <summary>
    /// The texture part of ALResourceDataCore.
    /// </summary>
    public class ALTexture2DResourceMgr
    {
        public ALTexture2DResourceMgr()
        {
        }
    }
}
