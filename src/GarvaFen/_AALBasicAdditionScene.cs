namespace GarvaFen
{
    /// <summary>
    /// A scene entered beside the current scene of its type, as many as are needed at once.
    /// </summary>
    public abstract class _AALBasicAdditionScene : _AALBasicScene
    {
        protected _AALBasicAdditionScene(int _sceneType)
            : base(_sceneType)
        {
        }

        protected _AALBasicAdditionScene(System.Enum _sceneType)
            : base(_sceneType)
        {
        }

        public override bool isAdditionScene
        {
            get { return true; }
        }
    }
}
