/*
 * Exception type that carries only a message to its base Exception.
 */
using System;

namespace APManagerApSytemex
{
    public class ApSytemexInterfaceException : System.Exception
    {
        public ApSytemexInterfaceException(string message) :
            base(message)
        {
        }
    }
}
