/*
 * An exception whose message is always "Data Error"; it takes no arguments.
 */
using System;

namespace SevenZip
{
	class DataErrorException : System.ApplicationException
	{
		public DataErrorException() : base("Data Error") { }
	}
}
