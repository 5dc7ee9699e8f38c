using System;

namespace SevenZip.CommandLineParser
{
	/// <summary>
	/// The type of the argument in command line parcing.
	/// </summary>
	public enum SwitchType
	{
		/// <summary>
		/// Simple. Doesn't include foolowing field:
		/// <list type="bullet">
		/// <item>
		/// <description>Minus sign</description>
		/// </item>
		/// <item>
		/// <description>String after pattern</description>
		/// </item>
		/// </list>
		/// </summary>
		Simple = 0,
		/// <summary>
		/// Include minus sign after name.
		/// </summary>
		PostMinus,
		/// <summary>
		/// Not supported.
		/// </summary>
		LimitedPostString,
		/// <summary>
		/// Include string field after name.
		/// </summary>
		UnLimitedPostString,
		/// <summary>
		/// Include character after name.
		/// </summary>
		PostChar
	}
}
