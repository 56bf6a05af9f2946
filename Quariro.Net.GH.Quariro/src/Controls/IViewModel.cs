using System.ComponentModel;

namespace Quariro.Net.GH.Quariro.Controls
{
    /// <summary>
    /// A view model that the dialogs bind to.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
    }
}
