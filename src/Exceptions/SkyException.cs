using System;
namespace CodeArts.Exceptions
{
    /// <seealso cref="System.Exception" />
    public class SkyException : Exception
    {
        /// <summary>
        /// Gets the code.
        /// </summary>
        /// <value>The code.</value>
        public int ErrorCode { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SkyException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SkyException(string message, int errorCode = -1) : base(message)
        {
            this.ErrorCode = errorCode;
        }
    }
}
