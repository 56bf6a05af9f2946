namespace Quariro.Net.GH.Inside
{
    /// <summary>
    /// Where the plug-in keeps the files it writes, such as downloaded assets.
    /// </summary>
    public interface ICaltalorFileSystem
    {
        string GetTempFolder();
    }
}
