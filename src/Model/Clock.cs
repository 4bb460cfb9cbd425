/*
 * Models a clock face of twelve selectable hour slots, 6 through 17, each backed by an Hours
 * object and exposed as a bool property. Every setter updates its slot's flag and hands the slot
 * to Add, which keeps Data as the current selection of at most two entries, the oldest first.
 * GetDiagnosis and GetDiagnosisShort sort the selected hours and map one hour, or an adjacent
 * pair, to a long or short Russian description of disc displacement. ToString joins the same
 * sorted hours with dashes.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace MedicalReport.Model
{
    public class Clock
    {
        /// <summary>
        /// Slots for hours 13 to 17. The Hour values are the numbers GetDiagnosis compares, so
        /// changing one changes which description that slot yields.
        /// </summary>
        private Hours _isOne = new() { Hour = 13, IsCheck = false };
        private Hours _isTwo = new() { Hour = 14, IsCheck = false };
        private Hours _isThree = new() { Hour = 15, IsCheck = false };
        private Hours _isFour = new() { Hour = 16, IsCheck = false };
        private Hours _isFive = new() { Hour = 17, IsCheck = false };

        /// <summary>
        /// Each hour property reads its slot's flag directly and, on every set, passes the slot to
        /// Add, which decides whether it enters or leaves Data.
        /// </summary>
        public bool IsOne
        {
            get => _isOne.IsCheck;
            set
            {
                _isOne.IsCheck = value;
                Add(_isOne);
            }
        }
        public bool IsTwo
        {
            get => _isTwo.IsCheck;
            set
            {
                _isTwo.IsCheck = value;
                Add(_isTwo);
            }
        }
        public bool IsThree
        {
            get => _isThree.IsCheck;
            set
            {
                _isThree.IsCheck = value;
                Add(_isThree);
            }
        }
        public bool IsFour
        {
            get => _isFour.IsCheck;
            set
            {
                _isFour.IsCheck = value;
                Add(_isFour);
            }
        }
        public bool IsFive
        {
            get => _isFive.IsCheck;
            set
            {
                _isFive.IsCheck = value;
                Add(_isFive);
            }
        }
        /// <summary>
        /// Slots for hours 6 to 12. Together with the fields above, they make twelve slots, each
        /// created once and reused, so Data always holds these same instances.
        /// </summary>
        private Hours _isSix = new() { Hour = 6, IsCheck = false };
        private Hours _isSeven = new() { Hour = 7, IsCheck = false };
        private Hours _isEight = new() { Hour = 8, IsCheck = false };
        private Hours _isNine = new() { Hour = 9, IsCheck = false };
        private Hours _isTen = new() { Hour = 10, IsCheck = false };
        private Hours _isEleven = new() { Hour = 11, IsCheck = false };
        private Hours _isTwelve = new() { Hour = 12, IsCheck = false };
        public bool IsSix
        {
            get => _isSix.IsCheck;
            set
            {
                _isSix.IsCheck = value;
                Add(_isSix);
            }
        }
        public bool IsSeven
        {
            get => _isSeven.IsCheck;
            set
            {
                _isSeven.IsCheck = value;
                Add(_isSeven);
            }
        }
        public bool IsEight
        {
            get => _isEight.IsCheck;
            set
            {
                _isEight.IsCheck = value;
                Add(_isEight);
            }
        }
        public bool IsNine
        {
            get => _isNine.IsCheck;
            set
            {
                _isNine.IsCheck = value;
                Add(_isNine);
            }
        }
        public bool IsTen
        {
            get => _isTen.IsCheck;
            set
            {
                _isTen.IsCheck = value;
                Add(_isTen);
            }
        }
        public bool IsEleven
        {
            get => _isEleven.IsCheck;
            set
            {
                _isEleven.IsCheck = value;
                Add(_isEleven);
            }
        }
        public bool IsTwelve
        {
            get => _isTwelve.IsCheck;
            set
            {
                _isTwelve.IsCheck = value;
                Add(_isTwelve);
            }
        }
        /// <summary>
        /// Holds the checked slots in the order they were checked, so index 0 is the oldest
        /// selection and the one Add evicts first.
        /// </summary>
        public ObservableCollection<Hours> Data { get; set; } = new ObservableCollection<Hours>();
        /// <summary>
        /// Removes an unchecked slot, or appends a checked one after making room, so that Data
        /// never holds more than two entries.
        /// </summary>
        private void Add(Hours value) 
        { 
            // If the slot is not in Data, Remove finds nothing and the collection stays as it was.
            if (value.IsCheck == false) Data.Remove(value);
            else
            {
                // With two slots already held, the oldest loses its flag and its place. For
                // example, checking 9, then 10, then 11 leaves Data as [10, 11], and IsNine then
                // reads false. The flag is set on the Hours object, not through its property, so
                // Add is not re-entered.
                if (Data.Count() == 2) 
                {
                    Data[0].IsCheck = false;
                    Data.RemoveAt(0);
                }
                Data.Add(value);
            }
        }
        /// <summary>
        /// Returns the long displacement description for the current selection. A single hour maps
        /// by range: 12, then 10–11, then 6–9, then 13–17. A pair must be one of the listed
        /// adjacent pairs. Any other pair, or an empty selection, gives "".
        /// </summary>
        public string GetDiagnosis()
        {
            // Sorting puts the lower hour first, so each pair test checks one order only. For
            // example, checking 17 and then 16 gives [16, 17], which is dorsal. The pair 6 and 17
            // sorts to [6, 17] and is also treated as dorsal.
            List<int> hours = Data.Select(x => { return x.Hour; }).OrderBy(x => { return x; }).ToList();
            if (Data.Count() == 1)
            {
                int hour = Data[0].Hour;
                if (hour == 12) return "не смещен";
                if (hour == 11 || hour == 10) return "смещен кпереди (малое вентральное смещение)";
                if (hour == 9 || hour == 8 || hour == 7 || hour == 6) return "смещен кпереди (полное вентральное смещение)";
                if (hour == 14 || hour == 15 || hour == 16 || hour == 17 || hour == 13) return "смещен кзади (дорзальное смещение)";
            }
            if (Data.Count() == 2)
            {
                if ((hours[0] == 11 && hours[1] == 12) || (hours[0] == 12 && hours[1] == 13)) return "не смещен";
                if ((hours[0] == 9 && hours[1] == 10) || (hours[0] == 10 && hours[1] == 11)) return "смещен кпереди (малое вентральное смещение)";
                if ((hours[0] == 8 && hours[1] == 9) || (hours[0] == 7 && hours[1] == 8) || (hours[0] == 6 && hours[1] == 7)) return "смещен кпереди (полное вентральное смещение)";
                if ((hours[0] == 13 && hours[1] == 14) || (hours[0] == 14 && hours[1] == 15) || (hours[0] == 15 && hours[1] == 16) || 
                    (hours[0] == 16 && hours[1] == 17) || (hours[0] == 6 && hours[1] == 17)) return "смещен кзади (дорзальное смещение)";
            }
            return "";
        }
        /// <summary>
        /// Uses the same mapping as GetDiagnosis but returns the short conclusion wording. For hour
        /// 12, or for 11–12 and 12–13, it returns a full sentence instead of a one-word state.
        /// Unmatched or empty selections still give "".
        /// </summary>
        public string GetDiagnosisShort()
        {
            List<int> hours = Data.Select(x => { return x.Hour; }).OrderBy(x => { return x; }).ToList();
            if (Data.Count() == 1)
            {
                int hour = Data[0].Hour;
                if (hour == 12) return "Данных за смещения диска в сагиттальной плоскости не получено";
                if (hour == 11 || hour == 10) return "Малое вентральное смещение";
                if (hour == 9 || hour == 8 || hour == 7 || hour == 6) return "Полное вентральное смещение";
                if (hour == 14 || hour == 15 || hour == 16 || hour == 17 || hour == 13) return "Дорзальное смещение";
            }
            if (Data.Count() == 2)
            {
                if ((hours[0] == 11 && hours[1] == 12) || (hours[0] == 12 && hours[1] == 13)) return "Данных за смещения диска в сагиттальной плоскости не получено";
                if ((hours[0] == 9 && hours[1] == 10) || (hours[0] == 10 && hours[1] == 11)) return "Малое вентральное смещение";
                if ((hours[0] == 8 && hours[1] == 9) || (hours[0] == 7 && hours[1] == 8) || (hours[0] == 6 && hours[1] == 7)) return "Полное вентральное смещение";
                if ((hours[0] == 13 && hours[1] == 14) || (hours[0] == 14 && hours[1] == 15) || (hours[0] == 15 && hours[1] == 16) ||
                    (hours[0] == 16 && hours[1] == 17) || (hours[0] == 6 && hours[1] == 17)) return "Дорзальное смещение";
            }
            return "";
        }
        /// <summary>
        /// Returns the selected hours in ascending order, for example "10-11" for a pair, "12" for
        /// a single hour and "" when nothing is checked.
        /// </summary>
        public override string ToString()
        {
            return string.Join("-", Data.Select(x => { return x.Hour; }).OrderBy(x => { return x; }).ToList());
        }
    }
}
