/*
 * Exposes one Diagnostics model to the view and keeps selected list values in sync with it. Each
 * Select property stores the string and writes it into the matching ChangedData's SelectedValue.
 * Most of them also set IsLast when the value is the final entry of that item's Data list, which
 * toggles the item's Visibility and whether its AddText is printed. Every setter then calls
 * OnProperty for Diagnostics and for itself. The constructor must create Diagnostics before any
 * Select setter runs, since each setter dereferences it. Print checks the disc position lists,
 * then passes the model to Report to write and open the document.
 */
using GalaSoft.MvvmLight.Command;
using MedicalReport.Model;
using System;
using System.Diagnostics;
using System.Linq;

namespace MedicalReport.ViewModel
{
    public class MainVM : BaseViewModel
    {
        /// <summary>
        /// Выбранное значение из списка
        /// </summary>
        private string _selectArticularSockets;
        private string _selectHeads;
        private string _selectLigaments;
        private string _selectBilaminarZone;
        private string _selectMorphologyCondyleHeadsRight;
        private string _selectMorphologyCondyleHeadsLeft;
        private string _selectMouthOpenDiskRight;
        private string _selectMouthOpenDiskLeft;
        private string _selectMouthOpenRight;
        private string _selectMouthOpenLeft;
        /// <summary>
        /// Данные обследования
        /// </summary>
        private Diagnostics _diagnostics;

        /// <summary>
        /// Assigning a new instance does not reset the Select fields, which still hold the strings
        /// of the previous model.
        /// </summary>
        public Diagnostics Diagnostics
        {
            get { return _diagnostics; }
            set
            {
                _diagnostics = value;
                OnProperty(nameof(Diagnostics));
            }
        }
        public string SelectArticularSockets
        {
            get { return _selectArticularSockets; }
            set
            {
                _selectArticularSockets = value;
                // IndexOf gives -1 for a value not in the list, which never equals Count()-1 on a
                // non-empty list, so an unknown value clears IsLast. Example with two options:
                // choosing the second gives index 1, equal to 1, so IsLast is true and Visibility
                // is Visible. Choosing the first gives 0, IsLast false, and ChangedData.ToString
                // then drops AddText.
                if (Diagnostics.GeneralCharacteristics.ArticularSockets.Data.IndexOf(value) == Diagnostics.GeneralCharacteristics.ArticularSockets.Data.Count() - 1)
                {
                    Diagnostics.GeneralCharacteristics.ArticularSockets.IsLast = true;
                    Diagnostics.GeneralCharacteristics.ArticularSockets.SelectedValue = value;
                }
                else
                {
                    Diagnostics.GeneralCharacteristics.ArticularSockets.IsLast = false;
                    Diagnostics.GeneralCharacteristics.ArticularSockets.SelectedValue = value;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectArticularSockets));
            }
        }
        public string SelectHeads
        {
            get { return _selectHeads; }
            set
            {
                _selectHeads = value;
                // Heads follows the same rule: with two options, only the second sets IsLast and
                // shows AddText.
                if (Diagnostics.GeneralCharacteristics.Heads.Data.IndexOf(value) == Diagnostics.GeneralCharacteristics.Heads.Data.Count() - 1)
                {
                    Diagnostics.GeneralCharacteristics.Heads.IsLast = true;
                    Diagnostics.GeneralCharacteristics.Heads.SelectedValue = value;
                }
                else
                {
                    Diagnostics.GeneralCharacteristics.Heads.IsLast = false;
                    Diagnostics.GeneralCharacteristics.Heads.SelectedValue = value;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectHeads));
            }
        }
        public string SelectLigaments
        {
            get { return _selectLigaments; }
            set
            {
                _selectLigaments = value;
                // Ligaments has two options. Only the second sets IsLast, and it is also the
                // option GetDiagnosis turns into a sentence from AddText.
                if (Diagnostics.GeneralCharacteristics.Ligaments.Data.IndexOf(value) == Diagnostics.GeneralCharacteristics.Ligaments.Data.Count() - 1)
                {
                    Diagnostics.GeneralCharacteristics.Ligaments.IsLast = true;
                    Diagnostics.GeneralCharacteristics.Ligaments.SelectedValue = value;
                }
                else
                {
                    Diagnostics.GeneralCharacteristics.Ligaments.IsLast = false;
                    Diagnostics.GeneralCharacteristics.Ligaments.SelectedValue = value;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectLigaments));
            }
        }
        public string SelectBilaminarZone
        {
            get { return _selectBilaminarZone; }
            set
            {
                _selectBilaminarZone = value;
                // Same rule as the other setters, but the index is read once before SelectedValue
                // is written. With four options, only the fourth sets IsLast.
                int index = Diagnostics.GeneralCharacteristics.BilaminarZone.Data.IndexOf(value);
                Diagnostics.GeneralCharacteristics.BilaminarZone.SelectedValue = value;
                if (index == Diagnostics.GeneralCharacteristics.BilaminarZone.Data.Count() - 1)
                {
                    Diagnostics.GeneralCharacteristics.BilaminarZone.IsLast = true;
                }
                else
                {
                    Diagnostics.GeneralCharacteristics.BilaminarZone.IsLast = false;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectBilaminarZone));
            }
        }
        public string SelectMorphologyCondyleHeadsRight
        {
            get { return _selectMorphologyCondyleHeadsRight; }
            set
            {
                _selectMorphologyCondyleHeadsRight = value;
                // Morphology items keep their initial IsLast of true, so only SelectedValue
                // changes here.
                Diagnostics.MorphologyCondyleHeads.Right.SelectedValue = value;
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMorphologyCondyleHeadsRight));
            }
        }
        public string SelectMorphologyCondyleHeadsLeft
        {
            get { return _selectMorphologyCondyleHeadsLeft; }
            set
            {
                _selectMorphologyCondyleHeadsLeft = value;
                Diagnostics.MorphologyCondyleHeads.Left.SelectedValue = value;
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMorphologyCondyleHeadsLeft));
            }
        }
        public string SelectMouthOpenDiskRight
        {
            get { return _selectMouthOpenDiskRight; }
            set
            {
                _selectMouthOpenDiskRight = value;
                // Diagnostics reads this item's index 0, 1 or 2 to pick the reduction wording
                // after a sagittal disc shift. IsLast is set only for its final entry.
                int index = Diagnostics.DiscPosition.MouthOpenDiskRight.Data.IndexOf(value);
                Diagnostics.DiscPosition.MouthOpenDiskRight.SelectedValue = value;
                if (index == Diagnostics.DiscPosition.MouthOpenDiskRight.Data.Count() - 1)
                {
                    Diagnostics.DiscPosition.MouthOpenDiskRight.IsLast = true;
                }
                else
                {
                    Diagnostics.DiscPosition.MouthOpenDiskRight.IsLast = false;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMouthOpenDiskRight));
            }
        }
        public string SelectMouthOpenDiskLeft
        {
            get { return _selectMouthOpenDiskLeft; }
            set
            {
                _selectMouthOpenDiskLeft = value;
                // Left twin of the setter above, with the same index rule on MouthOpenDiskLeft.
                int index = Diagnostics.DiscPosition.MouthOpenDiskLeft.Data.IndexOf(value);
                Diagnostics.DiscPosition.MouthOpenDiskLeft.SelectedValue = value;
                if (index == Diagnostics.DiscPosition.MouthOpenDiskLeft.Data.Count() - 1)
                {
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.IsLast = true;
                }
                else
                {
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.IsLast = false;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMouthOpenDiskLeft));
            }
        }
        public string SelectMouthOpenRight
        {
            get { return _selectMouthOpenRight; }
            set
            {
                _selectMouthOpenRight = value;
                // Writes to the same MouthOpenDiskRight item, with the same IsLast rule, as
                // SelectMouthOpenDiskRight. The constructor does not set this property, so its
                // getter returns null until the view assigns it.
                if (Diagnostics.DiscPosition.MouthOpenDiskRight.Data.IndexOf(value) == Diagnostics.DiscPosition.MouthOpenDiskRight.Data.Count() - 1)
                {
                    Diagnostics.DiscPosition.MouthOpenDiskRight.IsLast = true;
                    Diagnostics.DiscPosition.MouthOpenDiskRight.SelectedValue = value;
                }
                else
                {
                    Diagnostics.DiscPosition.MouthOpenDiskRight.IsLast = false;
                    Diagnostics.DiscPosition.MouthOpenDiskRight.SelectedValue = value;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMouthOpenRight));
            }
        }
        public string SelectMouthOpenLeft
        {
            get { return _selectMouthOpenLeft; }
            set
            {
                _selectMouthOpenLeft = value;
                // Left counterpart of SelectMouthOpenRight, writing into MouthOpenDiskLeft.
                if (Diagnostics.DiscPosition.MouthOpenDiskLeft.Data.IndexOf(value) == Diagnostics.DiscPosition.MouthOpenDiskLeft.Data.Count() - 1)
                {
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.IsLast = true;
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.SelectedValue = value;
                }
                else
                {
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.IsLast = false;
                    Diagnostics.DiscPosition.MouthOpenDiskLeft.SelectedValue = value;
                }
                OnProperty(nameof(Diagnostics));
                OnProperty(nameof(SelectMouthOpenLeft));
            }
        }
        public MainVM()
        {
            // Must come first, because every Select setter below dereferences Diagnostics. Each
            // call feeds back the model's default SelectedValue, so the starting IsLast values
            // follow the last-entry rule. For example, ArticularSockets starts with IsLast true,
            // but its default is the first option, so it ends up false.
            Diagnostics = new Diagnostics();
            SelectArticularSockets = Diagnostics.GeneralCharacteristics.ArticularSockets.SelectedValue;
            SelectHeads = Diagnostics.GeneralCharacteristics.Heads.SelectedValue;
            SelectLigaments = Diagnostics.GeneralCharacteristics.Ligaments.SelectedValue;
            SelectBilaminarZone = Diagnostics.GeneralCharacteristics.BilaminarZone.SelectedValue;
            SelectMorphologyCondyleHeadsRight = Diagnostics.MorphologyCondyleHeads.Right.SelectedValue;
            SelectMorphologyCondyleHeadsLeft = Diagnostics.MorphologyCondyleHeads.Left.SelectedValue;
            SelectMouthOpenDiskRight = Diagnostics.DiscPosition.MouthOpenDiskRight.SelectedValue;
            SelectMouthOpenDiskLeft = Diagnostics.DiscPosition.MouthOpenDiskLeft.SelectedValue;
            OnProperty(nameof(Diagnostics));
        }
        /// <summary>
        /// A new RelayCommand is built on every read of the property. The false argument is
        /// MvvmLight's keepTargetAlive flag.
        /// </summary>
        public RelayCommand PrintCommand { get { return new RelayCommand(Print, false); } }

        /// <summary>
        /// Отчет
        /// </summary>
        private void Print()
        {
            // Left is checked before right, so with both lists empty only the left-side message is
            // shown. Either check returns before any file is written.
            if (Diagnostics.DiscPosition.LeftClock.Data.Count() == 0)
            {
                Message("Не выбрано положение диска в сагитальной плоскости слева");
                return;
            }
            if (Diagnostics.DiscPosition.RightClock.Data.Count() == 0)
            {
                Message("Не выбрано положение диска в сагитальной плоскости справа");
                return;
            }
            try
            {
                Report report = new Report();
                // A null path from Save skips opening; otherwise the path is passed to
                // Process.Start.
                string fullName = report.Save(Diagnostics);
                //Открытие документа
                if (fullName != null)
                    Process.Start(fullName);
            }
            catch (Exception e)
            {
                // Exceptions from saving or opening the file are shown as their message text and
                // not rethrown.
                Message(e.Message);
            }
        }
        public void UpdateDiagnostics()
        {
            // Makes the same OnProperty call for Diagnostics that the setters make, without
            // changing the model. Code that edits nested model objects directly can use it.
            OnProperty(nameof(Diagnostics));
        }
    }
}
