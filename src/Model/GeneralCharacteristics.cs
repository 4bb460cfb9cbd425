using System.Collections.Generic;
using System.Windows;

namespace MedicalReport.Model
{
    /// <summary>
    /// Holds the findings that apply to both joints. Diagnostics reads TemporalBones[3],
    /// HeadConvergencePoint[1..2], Effusion[1..3] and Ligaments[1] by position, so the order of
    /// these Data lists is part of the output logic. Every default SelectedValue is one of its Data
    /// strings; a value outside the list never matches any index. AddText appears in the text only
    /// while IsLast is true. For lists that the view model manages, IsLast is recomputed from the
    /// selection when the view model is constructed, so the true set here is not final for them.
    /// </summary>
    public class GeneralCharacteristics
    {
        /// <summary>
        /// The angle and distance measurements start at 0 and are not range-checked here.
        /// </summary>
        public double BonnevilleCornerRight { get; set; }
        public double BonnevilleCornerLeft { get; set; }
        public double AngleSagittalArticularPathRight { get; set; }
        public double AngleSagittalArticularPathLeft { get; set; }
        public double RetrolingualSpace { get; set; }
        public double RetrouvularSpaceSupinePosition { get; set; }
        public double CraniovertebralJunction { get; set; }
        public double DistanceOdontoidProcessRight { get; set; }
        public double DistanceOdontoidProcessLeft { get; set; }
        /// <summary>
        /// Выбранный нормальные и измененные суставные впадины
        /// </summary>
        public ChangedData ArticularSockets { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "нормально сформированы", "деформированы" }, SelectedValue = "нормально сформированы" };
        /// <summary>
        /// Выбранные нормальные и измененные головки
        /// </summary>
        public ChangedData Heads { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "расположены в суставной ямке", "с нарушенной конгруэнтностью" }, SelectedValue = "расположены в суставной ямке" };
        /// <summary>
        /// Выбранная форма головок
        /// </summary>
        public ChangedData HeadsShape { get; set; } = new ChangedData() { Data = new List<string> { "Овальная", "Клювовидная", "Конусовидная" }, SelectedValue = "Клювовидная", IsLast = true, AddText = "" };
        /// <summary>
        /// Выбранное описание височных костей
        /// </summary>
        public ChangedData TemporalBones { get; set; } = new ChangedData() { Data = new List<string> { "Четкие и ровные", "C участками склероза", "с краевыми костными разрастаниями", "с эрозиями суставной поверхности" }, SelectedValue = "Четкие и ровные", IsLast = true, AddText = "" };
        /// <summary>
        /// Выбранное линия схождения головок по средней линии
        /// </summary>
        public ChangedData HeadConvergencePoint { get; set; } = new ChangedData() { Data = new List<string> { "На средней линии", "Правее средней линии", "Левее средней линии" }, SelectedValue = "На средней линии" };
        /// <summary>
        /// При открывании рта смещение НЧ в корональной плоскости
        /// </summary>
        public ChangedData WhenOpeningYourMouth { get; set; } = new ChangedData() { Data = new List<string> { "На прежнем уровне", "Смещена вправо", "Смещена влево" }, SelectedValue = "На прежнем уровне" };
        /// <summary>
        /// Выбраные отечность
        /// </summary>
        public Muscle MuscleSwellingCheck { get; set; } = new Muscle();
        /// <summary>
        /// Выбранная гипертрофия
        /// </summary>
        public Muscle MuscleHypertrophyCheck { get; set; } = new Muscle();
        /// <summary>
        /// Выбранный синовит
        /// </summary>
        public ChangedData Effusion { get; set; } = new ChangedData() { Data = new List<string> { "Патологический не определяется", "Патологический справа", "Патологический слева", "Патологический с обеих сторон" }, SelectedValue = "Патологический не определяется" };
        /// <summary>
        /// Выбранные связки
        /// </summary>
        public ChangedData Ligaments { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "Без патологических изменений", "Изменены" }, SelectedValue = "Без патологических изменений" };
        /// <summary>
        /// Выбранное состояние биламинарной зоны
        /// </summary>
        public ChangedData BilaminarZone { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "Без патологических изменений", "Уплотнена", "Уплотнена с формированием псевдодиска", "Изменена" }, SelectedValue = "Без патологических изменений" };
        /// <summary>
        /// Дополнительные данные на уровне сканирования
        /// </summary>
        public string AtScanLevel { get; set; } = "";
        /// <summary>
        /// Наличие объемных образований в ВНЧС и околосуставных тканей
        /// </summary>
        public bool VolumetricFormations { get; set; } = true;
    }
}
