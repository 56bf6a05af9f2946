using System.IO.Abstractions;

namespace Quariro.Net.Api.Internal;

/// <summary>
/// IPath.GetRelativePath exists only on newer targets; this fills it on net48.
/// </summary>
internal static class PathExtensions
{
    /// <summary>
    /// Relative path from the folder relativeTo to target, "." when both are the same, and the full
    /// target path when they share no root.
    /// </summary>
    public static string GetRelativePath(this IPath path, string relativeTo, string target)
    {
        var separators = new[] { path.DirectorySeparatorChar, path.AltDirectorySeparatorChar };
        var from = path.GetFullPath(relativeTo).TrimEnd(separators).Split(separators);
        var to = path.GetFullPath(target).TrimEnd(separators).Split(separators);
        var comparison = path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

        var common = 0;
        while (common < from.Length && common < to.Length && string.Equals(from[common], to[common], comparison))
            common++;

        if (common == 0)
            return path.GetFullPath(target);

        var relative = string.Join(path.DirectorySeparatorChar.ToString(), Enumerable.Repeat("..", from.Length - common).Concat(to.Skip(common)));
        return relative.Length == 0 ? "." : relative;
    }
}
