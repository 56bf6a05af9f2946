/*
 * Wraps an asynchronous delegate as an ICommand that ignores new runs while one is still awaiting,
 * raising CanExecuteChanged as a run starts and ends so bound controls disable and re-enable.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Quariro.Net.GH.Quariro.Controls;

public class AsyncCommand : ICommand
{
    private readonly Func<Task> _execute;
    private bool _isBusy;

    public AsyncCommand(Func<Task> execute)
    {
        _execute = execute;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter)
    {
        return !_isBusy;
    }

    public async void Execute(object? parameter)
    {
        if (_isBusy)
            return;
        _isBusy = true;
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        try
        {
            await _execute();
        }
        finally
        {
            // Resetting in finally means a delegate that throws still frees the command for the
            // next click.
            _isBusy = false;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
