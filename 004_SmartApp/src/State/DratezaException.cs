/*
 * Signals beacon setup and scanning failures, carrying only a message.
 */
using System;

namespace SmartApp.State
{
    public class DratezaException : Exception
    {
        public DratezaException(string message) : base(message)
        {
        }
    }
}
