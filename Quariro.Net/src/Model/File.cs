/*
 * Holds raw bytes with an encoding label and converts them to Base64.
 */
using System;
using System.IO;

namespace Quariro.Net.Model
{
    public class File : IFile
    {
        public byte[] Data { get; set; }

        public int Size
        {
            // Reports 0 for a null Data, where ToBase64String would throw instead.
            get { return null == Data ? 0 : Data.Length; }
        }

        public string Encoding { get; set; }

        public File()
        {
        }

        public string ToBase64String()
        {
            return Convert.ToBase64String(Data);
        }
    }
}
