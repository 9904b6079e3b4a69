using System.IO;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Interfaces
{
    /// <summary>
    /// Defines an interface for local file services.
    /// </summary>
    public interface ILocalFileProvider
    {
        /// <summary>
        /// Asynchronous, unlike the two readers below; await it before reading the same file name
        /// back.
        /// </summary>
        Task<string> SaveFileToDisk(Stream stream, string fileName);

        /// <summary>
        /// Synchronous read that returns the whole file as one byte array.
        /// </summary>
        byte[] GetFileFromDisk(string fileName);

        /// <summary>
        /// Resolves a file name to a platform-specific path without reading the file.
        /// </summary>
        string GetFilePath(string fileName);
    }
}
