/*
 * Exception carrying a message plus the exception that caused it.
 */
using System;

namespace JALDANIA.Mobile.Core
{
	public class UncompleteUpdateException : Exception
	{
		public UncompleteUpdateException (string msg,Exception ex) : base(msg,ex) {}
	}
}
