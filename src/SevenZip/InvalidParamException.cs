/*
 * An exception whose message is always "Invalid Parameter"; it takes no arguments.
 */
using System;

namespace SevenZip
{
	class InvalidParamException : System.ApplicationException
	{
		public InvalidParamException() :
				base("Invalid Parameter") { }
	}
}
