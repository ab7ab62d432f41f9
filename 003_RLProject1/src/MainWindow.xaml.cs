/*
 * Code-behind for the main window: the close menu handler closes this window, and the about menu
 * handler opens a new AboutBox without blocking, through Show.
 */
using System;
using System.Windows;

namespace RLProject1 {
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        Random random = new Random();

        public MainWindow() {
            InitializeComponent();
        }

        private void OnMenuClose(object sender, RoutedEventArgs e) {
            Close();
        }

        private void MenuItem_About(object sender, RoutedEventArgs e) {
            AboutBox box = new AboutBox();
            box.Show();
        }
    }
}
