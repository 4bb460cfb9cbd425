using System.ComponentModel;
using System.Windows;

namespace MedicalReport.ViewModel
{
    /// <summary>
    /// Change notification for the views, and messages to the user.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the bindings that the named property has changed.
        /// </summary>
        protected void OnProperty(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shows the text in a message box.
        /// </summary>
        protected void Message(string text)
        {
            MessageBox.Show(text);
        }
    }
}
