/*
 * Exception type that carries only a message and an inner exception.
 */
using System;

namespace ElveTor.Utils
{
    public class SettingOptionAddGetException : Exception
    {
        public SettingOptionAddGetException(string message, Exception inner) : base(message, inner)
        { }
    }
}
