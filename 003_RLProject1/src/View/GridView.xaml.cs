/*
 * Code-behind for the GridView user control; it only loads the XAML-defined layout and adds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using RLProject1.ViewModel;
using RLProject1.Model;

namespace RLProject1.View
{
    /// <summary>
    /// Interaction logic for GridView.xaml
    /// </summary>
    public partial class GridView : UserControl
    {
        public GridView()
        {
            InitializeComponent();
        }
    }
}
