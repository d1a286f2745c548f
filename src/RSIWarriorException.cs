/*
 * Application-specific exception derived from ApplicationException, which can be created empty,
 * with a message, or with a message and a cause.
 */
namespace RSIWarrior.Common
{
    using System;

    public class RSIWarriorException : ApplicationException
    {
        public RSIWarriorException()
        {
        }

        public RSIWarriorException(string description) : base(description)
        {
        }

        /// <summary>
        /// Keeps the wrapped cause as InnerException.
        /// </summary>
        public RSIWarriorException(string description, Exception exception) : base(description, exception)
        {
        }
    }
}
