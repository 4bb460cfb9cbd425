/*
 * Holds one selectable report field: a list of options, the chosen one and an extra text that is
 * only rendered when IsLast is true. ToString builds the field's report text. Setting IsLast also
 * sets Visibility, so the two stay in step.
 */
using System.Collections.Generic;
using System.Windows;

namespace MedicalReport.Model
{
    public class ChangedData
    {
        private Visibility _visibility;
        private bool _isLast = true;

        /// <summary>
        /// Является ли значение последним в списке
        /// </summary>
        public bool IsLast
        {
            get { return _isLast; }
            set
            {
                _isLast = value;
                if (value)
                {
                    Visibility = Visibility.Visible;
                }
                else
                {
                    Visibility = Visibility.Collapsed;
                }
            }
        }
        public Visibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; }
        }
        /// <summary>
        /// Список возможных значений
        /// </summary>
        public List<string> Data { get; set; }
        /// <summary>
        /// Выбранное значение из списка
        /// </summary>
        public string SelectedValue { get; set; }
        /// <summary>
        /// Текст, если элемент последний в списке
        /// </summary>
        public string AddText { get; set; } = "";

        public override string ToString()
        {
            if (IsLast)
            {
                // Example: SelectedValue "деформированы" with AddText "abc" gives "деформированы,
                // abc". With an empty AddText only the selected value remains. AddText must not be
                // null here, because its Length is read.
                return $"{SelectedValue}{(AddText.Length > 0 ? ", " + AddText : "")}";
            }
            else
                return $"{SelectedValue}";
        }
    }
}
