/*
 * Turns a failure from smart-card signing into one of the application's smart-card exception
 * types, and it always throws. A cryptographic exception is sorted by its HRESULT. Any other
 * exception, or any unrecognized code, becomes a general failure exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace FM.Client.Model.SmartCard
{
    internal static class BuypassExceptionManager
    {
        internal static void ThrowCorrectException(Exception exception)
        {
            if (exception is CryptographicException)
            {
                var hrForException = Marshal.GetHRForException(exception);
                // The value is cast to uint so it can match the hexadecimal case constants, which
                // are larger than int can hold.
                uint exceptionCode = (uint)hrForException;

                switch (exceptionCode)
                {
                    case 0x80090020:
                        if (IsInRemoteSession())
                        {
                            throw new SmartCardInaccessibleInRemoteSession(exception);
                        }
                        // Outside a remote session this code gets no special handling and reaches
                        // the general failure throw below.
                        break;
                    case 0x8010006B:
                        throw new SmartCardPinIncorrectException(exception);
                    case 0x8010006C:
                        throw new SmartCardBlockedException(exception);
                }
            }

            throw new SmartCardFailureException(exception);
        }

        private static bool IsInRemoteSession()
        {
            return SystemInformation.TerminalServerSession;
        }
    }
}
