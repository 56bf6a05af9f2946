/*
 * Declares a profile dialog that is shown asynchronously against an owning control.
 */
using System.Threading.Tasks;

using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface IProfileDialog
    {
        Task Show(IControl owner);
    }
}
