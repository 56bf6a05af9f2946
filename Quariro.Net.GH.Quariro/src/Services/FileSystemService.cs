/*
 * Resolves the plugin's working folder as the user's ApplicationData folder joined with
 * PluginInfo.PluginName. The file-system and environment wrappers used to build the path can be
 * swapped through the second constructor.
 */
using System;
using System.IO;
using Quariro.Net.Abstractions;
using Quariro.Net.GH.Inside;

namespace Quariro.Net.GH.Quariro.Services
{
    public class FileSystemService : ICaltalorFileSystem
    {
        private readonly System.IO.Abstractions.IFileSystem _fileSystem;
        private readonly ISystem _system;

        public FileSystemService() : this(new System.IO.Abstractions.FileSystem(), new SystemWrapper())
        {
        }
        public FileSystemService(System.IO.Abstractions.IFileSystem fileSystem, ISystem system)
        {
            _fileSystem = fileSystem;
            _system = system;
        }

        public string GetTempFolder()
        {
            return _fileSystem.Path.Combine(
                _system.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                PluginInfo.PluginName);
        }

    }
}
