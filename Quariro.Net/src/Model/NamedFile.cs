/*
 * Pairs a name with a file.
 */
namespace Quariro.Net.Model
{
    public class NamedFile : INamedFile
    {
        public string Name { get; set; }
        public IFile File { get; set; }

        public NamedFile()
        {
        }
    }
}
