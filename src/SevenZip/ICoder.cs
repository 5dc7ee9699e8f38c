namespace SevenZip
{
	/// <summary>
	/// Sizes are long, so progress can be reported for data larger than an int can count.
	/// </summary>
	public interface ICodeProgress
	{
		/// <summary>
		/// Callback progress.
		/// </summary>
		/// <param name="inSize">
		/// Size of input data.
		/// </param>
		/// <param name="outSize">
		/// Size of output data.
		/// </param>
		void SetProgress(long inSize, long outSize);
	};


	public interface ISetCoderProperties
	{
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties); 
	};


	public interface IWriteCoderProperties
	{
    	void WriteCoderProperties(System.IO.Stream outStream); 
	}

	public interface ISetDecoderProperties
	{
		void SetDecoderProperties(byte[] properties);
	}
}
