/*
 * Exception that carries a message together with the inner exception that caused it.
 */
using System;

namespace JALDANIA.Mobile.Core
{
    public class WebServiceNotWorkingException : Exception
    {
        public WebServiceNotWorkingException(String msg, Exception ex) : base(msg, ex) { }
    }
}
