/*
 * Turns message bytes into XML, inflating them first when they are not plain text. Bytes whose
 * first four characters match a known XML opening are parsed directly. Others are inflated with
 * Deflate and parsed, and if inflation fails the raw bytes are parsed as UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FM.Core.Utilities
{
    internal class DecompressMessages : IDecompressMessages
    {
        private readonly List<string> knownStrings = new List<string> {"<?xm", "<msg", "<app"};

        public XElement DecompressIfNecessary(byte[] bytes)
        {
            XElement xml = null;

            // Needs at least four bytes, since GetString throws on a shorter array. The prefix is
            // lowercased so "<MSG" also matches.
            var four = Encoding.UTF8.GetString(bytes, 0, 4);
            if (knownStrings.Any(x => x == four.ToLower()))
            {
                xml = XElement.Parse(Encoding.UTF8.GetString(bytes));
                return xml;
            }

            try
            {
                xml = XElement.Parse(InflateMessageBytes(bytes));
            }
            catch (InvalidDataException)
            {
                // Only a Deflate failure falls back to raw text; an XmlException from parsing
                // inflated text propagates.
                xml = XElement.Parse(Encoding.UTF8.GetString(bytes));
            }

            return xml;
        }

        public string Inflate(byte[] messageBytes)
        {
            return InflateMessageBytes(messageBytes);
        }

        private static string InflateMessageBytes(byte[] messageBytes)
        {
            // Can throw InvalidDataException

            using (var input = new MemoryStream(messageBytes))
            using (var output = new MemoryStream())
            {
                // Skips the two-byte header that zlib-wrapped data carries before the raw Deflate
                // stream starts.
                input.Seek(2, SeekOrigin.Begin);
                using (var stream = new DeflateStream(input, CompressionMode.Decompress))
                {
                    try
                    {
                        stream.CopyTo(output); // throws InvalidDataException
                    }
                    catch (InvalidDataException)
                    {
                        // Retries from byte zero for payloads with no header; anything the first
                        // attempt already wrote to the output is discarded.
                        output.SetLength(0);
                        input.Position = 0;
                        // If this retry also fails, its InvalidDataException reaches
                        // DecompressIfNecessary, which then parses the bytes as text.
                        using (var streamNoHeader = new DeflateStream(input, CompressionMode.Decompress))
                        {
                            streamNoHeader.CopyTo(output);
                        }
                    }

                    var decompressedMessage = Encoding.UTF8.GetString(output.ToArray());
                    return decompressedMessage;
                }
            }
        }
    }
}
