namespace Quariro.Net.Model.Structures;

/// <summary>
/// One typed value of a data branch.
/// </summary>
public interface IDataObject
{
}
