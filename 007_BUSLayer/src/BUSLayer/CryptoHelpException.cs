/*
 * Exception type whose only content is a message passed to ApplicationException.
 */
using System;

namespace BUSLayer
{
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg) : base(msg)
        {
        }
    }
}
