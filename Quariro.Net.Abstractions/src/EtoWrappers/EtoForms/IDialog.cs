/*
 * Modal dialogs producing a result of type T. The result is returned either directly by ShowModal
 * or by the task of ShowModalAsync, optionally over an owner control.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using System.Threading.Tasks;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    /// <summary>
    /// A dialog window, whatever its result type.
    /// </summary>
    public interface IDialog : IWindow
    {
    }

    public interface IDialog<T> : IDialog
    {
        T Result { get; set; }

        Task<T> ShowModalAsync();

        Task<T> ShowModalAsync(IControl owner);

        T ShowModal();

        T ShowModal(IControl owner);

        IButton DefaultButton { get; set; }
        IButton AbortButton { get; set; }

        /// <summary>
        /// Close takes a value of the same type T that the ShowModal calls return.
        /// </summary>
        void Close(T result);

        IIcon Icon { get; set; }
    }
}
