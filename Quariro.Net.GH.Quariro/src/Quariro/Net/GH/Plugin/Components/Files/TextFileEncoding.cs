
/*
 * Lists the encodings available for text file content: UTF-8, ASCII and Base64.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;

namespace Quariro.Net.GH.Plugin.Components.Files
{
    public enum TextFileEncoding
    {
        UTF8,
        ASCII,
        Base64
    }
}
