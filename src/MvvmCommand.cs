/*
 * Wraps a delegate as an ICommand whose CanExecute always returns true, so FileChooser's check
 * passes and the delegate receives the path.
 */
using System;
using System.Windows.Input;

namespace AnotherFileChooserDemo
{
	public class MvvmCommand : ICommand
	{
		private readonly Action<object> execute;

		public MvvmCommand(Action<object> execute)
		{
			this.execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			execute(parameter);
		}
	}
}
