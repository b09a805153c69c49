using System;
using System.Configuration.Install;

namespace FM.Core.Framework
{
    /// <summary>
    /// Prints messages to the console, or when running as a headless service.
    /// Custom implementations may get the output as required from <see cref="Console"/> and avoid the auto (console/null) registration.
    /// The auto registration only applies if no other implementation of the interface is registered.
    /// Used by <see cref="Installer"/> and other console applications.
    /// </summary>
    public interface IConsoleLogger
    {
        /// <summary>
        /// Writes the string to the console, followed by a newline.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">Format arguments.</param>
        void WriteLine(string message, params object[] args);

        /// <summary>
        /// Writes the string to the console, and sets the padded-mode. Any calls to <see cref="WriteDone"/>, <see cref="WriteFail"/>, or an unpadded <see cref="WriteLine(string,object[])"/>
        /// will cause the actual output to the console and reset the padding.
        /// </summary>
        /// <param name="message">The message.</param>
        void WritePadded(string message);

        /// <summary>
        /// Writes "done" to the console, padded by <see cref="WritePadded"/>. If the padding has been reset before, "done" is written to a new line.
        /// </summary>
        void WriteDone();

        /// <summary>
        /// Writes a failure indication to the console, padded by <see cref="WritePadded"/>.
        /// </summary>
        void WriteFail();

        /// <summary>
        /// Indicates if this instance is writing the output to console.
        /// Console logger instances will write output to the console and reset this flag,
        /// Other instances will write output somewhere else and have this flag set.
        /// </summary>
        bool EchoToConsole { get; set; }

        /// <summary>
        /// Sets the progress count.
        /// </summary>
        /// <param name="count">Current count.</param>
        /// <param name="total">Number of steps.</param>
        void SetProgress(int count, int total);
    }
}
