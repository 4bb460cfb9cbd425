using MedicalReport.ViewModel;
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

        /// <summary>
        /// The clock and coronal boxes write the model directly, and the model clears an hour or a
        /// flag by itself, so the bindings re-read it and show what was cleared.
        /// </summary>
        private void UpdateDiagnostics_Click(object sender, RoutedEventArgs e)
        {
            ((MainVM)DataContext).UpdateDiagnostics();
        }
    }
}
