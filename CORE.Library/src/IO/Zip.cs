using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;

namespace CORE.Library.IO
{
    /// <summary>
    /// Methods and objects for simple compression and decompression using system references.
    /// NOTE - These methods are not the same as adding something to 7 zip. A lot of processes that
    /// require unzipping a file download the file and expect it to work as if its using third party software.
    /// </summary>
    public class Zip
    {
        /// <summary>
        /// The largest chunk copied per read.
        /// </summary>
        private const long BUFFER_SIZE = 4096;

        private string internalFilepath;

        private List<string> internalFiles;

        public string Filename
        {
            get
            {
                return internalFilepath;
            }
        }

        public List<string> Files
        {
            get
            {
                return internalFiles;
            }
        }

        public Zip(string filename)
        {
            internalFilepath = filename;
            internalFiles = new List<string>();
        }

        /// <summary>
        /// Opens the package again on every call and creates it if it is missing. A source file
        /// that does not exist is skipped without error.
        /// </summary>
        public void Add(string filename)
        {
            if (File.Exists(filename))
            {
                using (Package zip = System.IO.Packaging.Package.Open(internalFilepath, System.IO.FileMode.OpenOrCreate))
                {
                    // Entries are stored flat by file name, so two sources with the same name from
                    // different folders end up in the same entry.
                    string destFilename = ".\\" + System.IO.Path.GetFileName(filename);

                    // The path is recorded before the copy, so it stays in Files even if the copy
                    // then fails.
                    internalFiles.Add(filename);

                    Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));

                    // An existing entry with the same name is replaced rather than added twice.
                    if (zip.PartExists(uri))
                    {
                        zip.DeletePart(uri);
                    }

                    PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);

                    using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        using (Stream dest = part.GetStream())
                        {
                            CopyStream(fileStream, dest);
                        }
                    }
                }
            }
        }

        private static void CopyStream(System.IO.FileStream inputStream, System.IO.Stream outputStream)
        {
            // The buffer is no larger than the file. An empty file gives a zero-length buffer,
            // Read returns 0 at once, and nothing is written.
            long bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            byte[] buffer = new byte[bufferSize];
            int bytesRead = 0;
            long bytesWritten = 0;

            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
                bytesWritten += bytesRead;
            }
        }
    }
}
