/*
 * Defines exception types for key and stream failures during encryption and decryption. Each
 * overrides Message with fixed text and declares no constructor, so whoever throws one cannot add
 * detail or an inner exception. Callers must tell the failures apart by type.
 */
using System;

namespace FM.DataExporter.ExportLogic
{
    public class EncryptionKeyNotFoundOrMissing : Exception
    {
        public override string Message
        {
            get { return "No encryption key has been provided for encryption"; }
        }
    }

    public class NoWriteAccessForCryptoManger : Exception
    {
        public override string Message
        {
            get { return "Crypto manager unable to write to supplied stream"; }
        }
    }

    public class StreamNotAtBeginningForCryptoManager : Exception
    {
        public override string Message
        {
            // The export meets this by opening its output file with FileMode.Create, so the file
            // starts empty at position zero.
            get { return "Crypto manager needs the entire stream to encrypt reliably, i.e. to ba at start of stream (think open file stream in truncate mode)"; }
        }
    }

    public class NoReadAccessForCryptoManager : Exception
    {
        public override string Message
        {
            get { return "Crypt manager needs read access to input stream to decrypt"; }
        }
    }

    public class NoCryptoGraphicObjectCreated : Exception
    {
        public override string Message
        {
            get { return "An unexpected error when calling Aes.Create() returns null, should not happen"; }
        }
    }

    public class EncryptedStreamIncompatibleForCryptoManager : Exception
    {
        public override string Message
        {
            get { return "Cant locate encrypted key in encrypted stream"; }
        }
    }
}
