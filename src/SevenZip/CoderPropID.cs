namespace SevenZip
{
	/// <summary>
	/// The coder properties that ISetCoderProperties takes.
	/// </summary>
	public enum CoderPropID
	{
		DictionarySize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		EndMarker
	};
}
