/*
 * Base view model for property change notification. SetField stores a new value only when it
 * differs, then re-announces every property the concrete type exposes through its interfaces.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Quariro.Net.GH.Quariro.Controls;

public abstract class ViewModel : IViewModel
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        DetectChanges();
    }

    protected void DetectChanges()
    {
        foreach (var property in GetProperties().Select(p => p.Name))
        {
            OnPropertyChanged(property);
        }
    }

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private IEnumerable<PropertyInfo> GetProperties()
    {
        // Only interface properties are announced, so a property declared only on the class never
        // raises PropertyChanged. For example, ProfileViewModel announces the members of every
        // interface it implements.
        return GetType().GetInterfaces().SelectMany(i => i.GetProperties());
    } 
}
