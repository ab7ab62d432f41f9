/*
 * Starts the application by creating the main window, attaching a new MainWindowViewModel as its
 * DataContext, and showing it.
 */
using System.Windows;
using RLProject1.ViewModel;

namespace RLProject1
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            MainWindow window = new MainWindow();
            MainWindowViewModel mwvm = new MainWindowViewModel();
            // The window's bindings resolve against this view model.
            window.DataContext = mwvm;
            window.Show();
        }
    }
}
