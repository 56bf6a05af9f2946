namespace Quariro.Net.GH.Inside
{
    /// <summary>
    /// A component that writes files; a host can point it at another file system.
    /// </summary>
    public interface ICaltalorFileSystemComponent
    {
        void RegisterFileSystem(ICaltalorFileSystem fs);
    }
}
