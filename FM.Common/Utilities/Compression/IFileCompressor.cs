/*
 * Compresses a file or a folder and unzips an archive. CompressFile can delete the original file,
 * which is off by default.
 */
namespace FM.Common.Utilities.Compression
{
    public interface IFileCompressor
    {
        void CompressFile(string originalFile, string compressedFile, bool deleteOriginal = false);
        void CompressFolder(string filename, string folderPath);
        void UnZip(string srcFilePath, string destinationName);
    }
}
