namespace GarvaFen
{
    /// <summary>
    /// One action state of a character.
    /// </summary>
    public abstract class _AALBaseCharacterActionState
    {
        public abstract ALCharacterActionStateType stateType { get; }
    }
}
