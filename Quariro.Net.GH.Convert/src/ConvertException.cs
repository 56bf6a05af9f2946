/*
 * Exception for conversion failures, carrying a message and optionally the exception that caused
 * it.
 */
using System;

namespace Quariro.Net.GH.Convert
{
    public class ConvertException : Exception
    {
        public ConvertException(string message)
            : base(message)
        { }

        public ConvertException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
