/*
 * Shows a text box and a "..." button that edit one FilePath dependency property, either by typing
 * or by choosing a file in an open-file dialog. The box is two-way bound to FilePath, and the
 * button writes the dialog's choice into it, so both routes end in the property's change callback.
 * That callback passes the new path to FilePathChanged subscribers and to FilePathChangedCommand.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace JacekMatulewski.WpfControls
{
	public class FileChooser : UserControl
	{
		public class FilePathChangedEventArgs : EventArgs
		{
			public string FilePath { get; set; }
		}

		public event EventHandler<FilePathChangedEventArgs> FilePathChanged;

		public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register("FilePath", typeof(string), typeof(FileChooser), new PropertyMetadata(null, filePathChanged));
		/// <summary>
		/// The dialog's filter index is 1-based, so the default 1 selects "All files" and 2 selects
		/// "Programs".
		/// </summary>
		public static readonly DependencyProperty FilterIndexProperty = DependencyProperty.Register("FilterIndex", typeof(int), typeof(FileChooser), new PropertyMetadata(1));
		public static readonly DependencyProperty FilePathChangedCommandProperty = DependencyProperty.Register("FilePathChangedCommand", typeof(ICommand), typeof(FileChooser));

		public string FilePath
		{
			get
			{
				return (string)GetValue(FilePathProperty);
			}
			set
			{
				SetValue(FilePathProperty, value);
			}
		}

		public int FilterIndex
		{
			get
			{
				return (int)GetValue(FilterIndexProperty);
			}
			set
			{
				SetValue(FilterIndexProperty, value);
			}
		}

		public ICommand FilePathChangedCommand
		{
			get
			{
				return (ICommand)GetValue(FilePathChangedCommandProperty);
			}
			set
			{
				SetValue(FilePathChangedCommandProperty, value);
			}
		}

		public FileChooser()
		{
			TextBox textBox = new TextBox();
			// TextBox.Text updates its source on LostFocus by default, so a typed path reaches
			// FilePath when the box loses focus, not on each keystroke.
			textBox.SetBinding(TextBox.TextProperty, new Binding("FilePath") { Source = this, Mode = BindingMode.TwoWay });
			Button button = new Button();
			button.Content = "...";
			button.Click += button_Click;
			// The button is docked right and added first, so the text box, added last, fills the
			// remaining width.
			DockPanel.SetDock(button, Dock.Right);
			DockPanel panel = new DockPanel();
			panel.Children.Add(button);
			panel.Children.Add(textBox);
			Content = panel;
		}

		private void button_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
			dialog.FileName = FilePath;
			dialog.Filter = "All files (*.*)|*.*|Programs (*.exe)|*.exe";
			dialog.FilterIndex = FilterIndex;
			// ShowDialog returns a nullable bool, and on cancel FilePath keeps its old value.
			if (dialog.ShowDialog() == true)
				FilePath = dialog.FileName;
		}

		// Any change of the path, from the dialog, the box or a binding: event first, then command.
		private static void filePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FileChooser chooser = (FileChooser)d;
			string filePath = (string)e.NewValue;
			if (chooser.FilePathChanged != null)
				chooser.FilePathChanged(chooser, new FilePathChangedEventArgs() { FilePath = filePath });
			ICommand command = chooser.FilePathChangedCommand;
			if (command != null && command.CanExecute(filePath))
				command.Execute(filePath);
		}
	}
}
