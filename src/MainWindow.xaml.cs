using System.Windows;

namespace MedicalReport
{
    /// <summary>
    /// The findings form; its DataContext is MainVM.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
