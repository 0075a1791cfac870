/*
 * Exception carrying a message plus the exception that caused it.
 */
using System;

namespace JALDANIA.Mobile.Core
{
	public class UncompleteLoadException : Exception
	{
		public UncompleteLoadException (string msg,Exception ex) : base(msg,ex) {}
	}
}
