/*
 * Adapts an event handler to ICommand: it can always execute, and each Execute call invokes the
 * handler with the command itself as sender and empty event args.
 */
using System;
using System.Windows.Input;

namespace Quariro.Net.GH.Quariro.Controls;

public class Command : ICommand
{
    private readonly EventHandler<EventArgs> _execute;

    public Command(EventHandler<EventArgs> execute)
    {
        _execute = execute;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter)
    {
        return true;
    }

    public void Execute(object? parameter)
    {
        _execute(this, EventArgs.Empty);
    }
}
