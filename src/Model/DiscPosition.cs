/*
 * Gathers the disc-position inputs for the right and left joints. For each side this is a Clock
 * for the sagittal hour selection, ChangedData choices with preset defaults, a thickening value,
 * and CoronalPlaneDisk states for the open and closed mouth. GetDiskHaveRight and GetDiskHaveLeft
 * turn the chosen shape option into report text by its position in the option list.
 * GetDiagnosesCoronal combines a closed-mouth and an open-mouth coronal state into one conclusion.
 */
using MedicalReport.ViewModel;

namespace MedicalReport.Model
{
    public class DiscPosition
    {
        public Clock RightClock { get; set; } = new();
        public Clock LeftClock { get; set; } = new();
        /// <summary>
        /// Starts on the first option, so GetDiskHaveRight gives the regular-shape text until
        /// another option is chosen.
        /// </summary>
        public ChangedData RightPosition { get; set; } = new() { Data = new() { "Не нарушено", "Нарушено" }, SelectedValue = "Не нарушено" };
        public ChangedData LeftPosition { get; set; } = new() { Data = new() { "Не нарушено", "Нарушено" }, SelectedValue = "Не нарушено" }; 
        public double ThickeningRight { get; set; }
        public double ThickeningLeft { get; set; }
        public string GetDiskHaveRight
        {
            get
            {
                // The result depends on the option's index, not its text. Index 0 gives the
                // regular-shape text and index 1 the deformed, thinned text. A SelectedValue that
                // is not in Data gives an index of -1 and falls through to "".
                if (RightPosition.Data.IndexOf(RightPosition.SelectedValue) == 0) return "имеет правильную форму";
                if (RightPosition.Data.IndexOf(RightPosition.SelectedValue) == 1) return "деформирован, истончен";
                return "";
            }
        }
        public string GetDiskHaveLeft
        {
            get
            {
                // Mirrors GetDiskHaveRight for the left side, using LeftPosition's list and
                // selection.
                if (LeftPosition.Data.IndexOf(LeftPosition.SelectedValue) == 0) return "имеет правильную форму";
                if (LeftPosition.Data.IndexOf(LeftPosition.SelectedValue) == 1) return "деформирован, истончен";
                return "";
            }
        }
        /// <summary>
        /// IsLeft means lateral and IsRight means medial. The nine cases cover every combination
        /// where a single flag is set. An empty string is returned only when no flag is set in
        /// mouthClose or in mouthOpen.
        /// </summary>
        public string GetDiagnosesCoronal(CoronalPlaneDisk mouthClose, CoronalPlaneDisk mouthOpen)
        {
            // Because the CoronalPlaneDisk setters keep at most one flag true, at most one check
            // here can match. For example, closed IsLeft with open IsTop gives the
            // lateral-with-reposition text.
            if (mouthClose.IsLeft && mouthOpen.IsLeft) return "Латеральное смещение диска в корональной плоскости (без репозиции)";
            if (mouthClose.IsTop && mouthOpen.IsLeft) return "Латеральное смещение диска в положении открытого рта";
            if (mouthClose.IsRight && mouthOpen.IsLeft) return "Медиальное смещение диска в положении закрытого рта, латеральное смещение диска в положении открытого рта";
            if (mouthClose.IsLeft && mouthOpen.IsTop) return "Латеральное смещение диска с репозицией";
            if (mouthClose.IsTop && mouthOpen.IsTop) return "Данных за смещение диска в корональной плоскости не получено";
            if (mouthClose.IsRight && mouthOpen.IsTop) return "Медиальное смещение диска с репозицией";
            if (mouthClose.IsLeft && mouthOpen.IsRight) return "Латеральное смещение диска в положении закрытого рта, медиальное смещение диска в положении открытого рта";
            if (mouthClose.IsTop && mouthOpen.IsRight) return "Медиальное смещение диска в положении открытого рта";
            if (mouthClose.IsRight && mouthOpen.IsRight) return "Медиальное смещение диска без репозиции";
            return "";
        }
        /// <summary>
        /// All four coronal states start with IsTop set, so GetDiagnosesCoronal on untouched states
        /// returns the no-displacement text.
        /// </summary>
        public CoronalPlaneDisk MouthOpenRight { get; set; } = new();
        public CoronalPlaneDisk MouthOpenLeft { get; set; } = new();
        public CoronalPlaneDisk MouthCloseRight { get; set; } = new();
        public CoronalPlaneDisk MouthCloseLeft { get; set; } = new();
        /// <summary>
        /// Three options for how the disc separates the joint surfaces with the mouth open. It
        /// starts on the first, with AddText empty and IsLast false.
        /// </summary>
        public ChangedData MouthOpenDiskRight { get; set; } = new()
        {
            Data = new() { "Разделяет суставные поверхности", "Не разделяет суставные поверхности", "Разделяет частично задним утолщением" },
            SelectedValue = "Разделяет суставные поверхности",
            AddText = "",
            IsLast = false
        };
        public ChangedData MouthOpenDiskLeft { get; set; } = new()
        {
            Data = new() { "Разделяет суставные поверхности", "Не разделяет суставные поверхности", "Разделяет частично задним утолщением" },
            SelectedValue = "Разделяет суставные поверхности",
            AddText = "",
            IsLast = false
        };
        /// <summary>
        /// Three options for where the condylar head sits relative to the articular tubercle. Each
        /// side starts on the first option.
        /// </summary>
        public ChangedData HeadCondylarProcessRight { get; set; } = new()
        {
            Data = new() { "На верхушке суставного бугорка височной кости", "Кпереди от верхушки суставного бугорка височной кости", "Кзади от верхушки суставного бугорка височной кости (на уровне заднего ската)" },
            SelectedValue = "На верхушке суставного бугорка височной кости"
        };
        public ChangedData HeadCondylarProcessLeft { get; set; } = new()
        {
            Data = new() { "На верхушке суставного бугорка височной кости", "Кпереди от верхушки суставного бугорка височной кости", "Кзади от верхушки суставного бугорка височной кости (на уровне заднего ската)" },
            SelectedValue = "На верхушке суставного бугорка височной кости"
        };
    }
}
