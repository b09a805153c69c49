using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using FM.Common.Utilities.Compression;

namespace VALMEBEX.Common.Utilities.Compression
{
    public class FileCompressor : IFileCompressor
    {
        public void CompressFile(string originalFile, string compressedFile, bool deleteOriginal = false)
        {
            // Delete compressed file if it exists
            if (File.Exists(compressedFile))
            {
                File.Delete(compressedFile);
            }

            // 'using' statements guarantee the stream is closed properly which is a big source
            // of problems otherwise. Its exception safe as well which is great.
            using (var outputStream = new ZipOutputStream(File.Create(compressedFile)) { IsStreamOwner = true })
            {
                outputStream.SetLevel(5);

                var fi = new FileInfo(originalFile);
                // Only the bare file name is stored, so the archive holds no folder structure.
                var newEntry = new ZipEntry(ZipEntry.CleanName(fi.Name))
                {
                    DateTime = fi.LastWriteTime,
                    Size = fi.Length
                };
                outputStream.PutNextEntry(newEntry);

                // Zip the file in buffered chunks
                // the "using" will close the stream even if an exception occurs
                var buffer = new byte[4096];
                using (var inputStream = File.OpenRead(originalFile))
                {
                    StreamUtils.Copy(inputStream, outputStream, buffer);
                }
                outputStream.CloseEntry();
            }
            // The original is removed only after the archive is fully written and closed, so a
            // failure while zipping leaves it in place.
            if (deleteOriginal)
            {
                File.Delete(originalFile);
            }
        }

        public void CompressFolder(string filename, string folderPath)
        {
            // Delete compressed file if it exists
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            // 'using' statements guarantee the stream is closed properly which is a big source
            // of problems otherwise. Its exception safe as well which is great.
            using (var outputStream = new ZipOutputStream(File.Create(filename)) { IsStreamOwner = true })
            {
                outputStream.SetLevel(5);
                // Zip64 is turned off, so a file or archive past the classic 4 GB zip limits makes
                // writing fail instead of producing Zip64 records.
                outputStream.UseZip64 = UseZip64.Off;

                // Only top-level files are added; subfolders and their contents are skipped.
                foreach (var filePath in Directory.GetFiles(folderPath))
                {
                    // Using GetFileName makes the result compatible with XP
                    // as the resulting path is not absolute.
                    var newEntry = new ZipEntry(Path.GetFileName(filePath));
                    outputStream.PutNextEntry(newEntry);

                    // Zip the file in buffered chunks
                    // the "using" will close the stream even if an exception occurs
                    var buffer = new byte[4096];

                    using (var inputStream = File.OpenRead(filePath))
                    {
                        StreamUtils.Copy(inputStream, outputStream, buffer);
                    }

                    outputStream.CloseEntry();
                }
            }
        }

        public void UnZip(string srcFilePath, string destinationName)
        {
            var fs = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);

            var s = new ZipInputStream(fs);
            var willContinue = true;
            // Normalised once with a trailing separator so every entry path can be prefix-checked
            // against it.
            var destinationRoot = Path.GetFullPath(destinationName + "\\");

            try
            {
                while (willContinue)
                {
                    ZipEntry theEntry = s.GetNextEntry();
                    if (theEntry != null)
                    {
                        var entryPath = GetEntryPath(destinationRoot, destinationName + "\\" + theEntry.Name);
                        if (theEntry.IsDirectory)
                        {
                            Directory.CreateDirectory(entryPath);
                            continue;
                        }
                        // FileMode.Create overwrites an existing file of the same name. The
                        // entry's folder is not created, so an entry inside a subfolder that does
                        // not exist makes this throw.
                        var streamWriter = new FileStream(entryPath, FileMode.Create,
                            FileAccess.Write);
                        try
                        {
                            var data = new byte[4096];
                            int size;
                            // A read of 0 ends the entry; the final Write with size 0 writes
                            // nothing.
                            do
                            {
                                size = s.Read(data, 0, data.Length);
                                streamWriter.Write(data, 0, size);
                            } while (size > 0);
                        }
                        finally
                        {
                            streamWriter.Close();
                        }
                    }
                    else
                    {
                        willContinue = false;
                    }
                }
            }
            finally
            {
                // The zip stream is closed before the file stream it wraps.
                s.Close();
                fs.Close();
            }
        }

        private static string GetEntryPath(string destinationRoot, string entryPath)
        {
            var fullPath = Path.GetFullPath(entryPath);
            // Rejects entries whose resolved path escapes the destination, e.g. an entry named
            // "..\x.txt" resolving one folder up. The trailing separator on the root stops
            // "C:\out2\a" from matching root "C:\out".
            if (!fullPath.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Zip entry '" + entryPath + "' lies outside the destination folder.");
            }
            return fullPath;
        }
    }
}
