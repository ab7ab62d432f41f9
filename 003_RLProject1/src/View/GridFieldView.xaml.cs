using System.Windows;
using System.Windows.Controls;

namespace RLProject1.View
{
    /// <summary>
    /// Interaction logic for GridFieldView.xaml
    /// </summary>
    public partial class GridFieldView : UserControl
    {
        public GridFieldView()
        {
            // InitializeComponent loads the XAML content; elements named there stay null until it
            // has run.
            InitializeComponent();
        }
    }
}
