/*
 * Exception type that carries a message and wraps its causing exception as InnerException.
 */
using System;

namespace JALDANIA.Mobile.Core
{
	public class AssetLoadingException : Exception
	{
		public AssetLoadingException (string msg,Exception ex) : base(msg,ex) {}
	}
}
