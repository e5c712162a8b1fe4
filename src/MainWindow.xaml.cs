/*
 * The window binds to itself, exposing a lazily created command and two read-only values; the
 * command and the path-change event handler each show a message box with the string they receive.
 */
using System.Windows.Input;

namespace AnotherFileChooserDemo
{
	public partial class MainWindow : System.Windows.Window
	{
		public MainWindow()
		{
			InitializeComponent();
			DataContext = this;
		}

		private ICommand zmianaŚcieżki;
		public ICommand ZmianaŚcieżki
		{
			get
			{
				// Created on first access, then the same instance is reused.
				if (zmianaŚcieżki == null)
					zmianaŚcieżki = new MvvmCommand(parametr =>
						{
							System.Windows.MessageBox.Show("Command: " + (string)parametr);
						});
				return zmianaŚcieżki;
			}
		}

		void fileChooser_FilePathChanged(object sender, JacekMatulewski.WpfControls.FileChooser.FilePathChangedEventArgs e)
		{
			System.Windows.MessageBox.Show("Zdarzenie: " + e.FilePath);
		}

		public int NumerFiltra
		{
			get
			{
				return 2;
			}
		}

		public string NazwaPlikuExe
		{
			get
			{
				// Full file path of the running assembly.
				return System.Reflection.Assembly.GetExecutingAssembly().Location;
			}
		}
    }
}
