/*
 * Shape of the inputs CreateAsset gathers and passes to its upload action.
 */
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Components.Files;

public interface ICreateAssetInput
{
	IFile File { get; set; }
	string Path { get; set; }
	string Project { get; set; }
	bool IsPrivate { get; set; }
	bool Randomize { get; set; }
}
