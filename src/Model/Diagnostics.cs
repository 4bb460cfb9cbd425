/*
 * Builds the free-text conclusion of the report from the four model sections it owns: one text for
 * findings that cover both joints, and one each for the right and left joint. Each method starts
 * from an empty string and appends fixed sentences. A sentence is added when a ChangedData's
 * SelectedValue equals a given entry of its Data list, or when a measurement falls under a limit.
 * The comparisons use list positions, so the order of the option lists in the model classes is
 * part of the logic. The lists must also be at least as long as the highest index read.
 */
using System.Windows;

namespace MedicalReport.Model
{
    public class Diagnostics
    {
        /// <summary>
        /// Диагностическое заключение для обоих ВНЧС
        /// </summary>
        public string GetDiagnosis()
        {
            string diagnosis = "";
            // Index 3 is the fourth option of TemporalBones. Only that option adds a sentence
            // here; the other three add nothing.
            if (GeneralCharacteristics.TemporalBones.SelectedValue == GeneralCharacteristics.TemporalBones.Data[3])
            {
                diagnosis += "Эрозии суставных поверхностей ВНЧС. ";
            }
            // Index 0 adds nothing. Indexes 1 and 2 are exclusive, so at most one rotation
            // sentence is added.
            if (GeneralCharacteristics.HeadConvergencePoint.SelectedValue == GeneralCharacteristics.HeadConvergencePoint.Data[1])
            {
                diagnosis += "Правосторонняя ротационная диспозиция. ";
            }
            else if (GeneralCharacteristics.HeadConvergencePoint.SelectedValue == GeneralCharacteristics.HeadConvergencePoint.Data[2])
            {
                diagnosis += "Левосторонняя ротационная диспозиция. ";
            }
            // Indexes 1, 2 and 3 map to the right side, the left side and both sides. Index 0 adds
            // nothing.
            if (GeneralCharacteristics.Effusion.SelectedValue == GeneralCharacteristics.Effusion.Data[1])
            {
                diagnosis += "Синовит правого ВНЧС. ";
            }
            else if (GeneralCharacteristics.Effusion.SelectedValue == GeneralCharacteristics.Effusion.Data[2])
            {
                diagnosis += "Синовит левого ВНЧС. ";
            }
            else if (GeneralCharacteristics.Effusion.SelectedValue == GeneralCharacteristics.Effusion.Data[3])
            {
                diagnosis += "Двусторонний синовит ВНЧС. ";
            }
            // The free text is copied as entered, with ". " appended. An empty string is skipped.
            if (GeneralCharacteristics.AtScanLevel != "")
            {
                diagnosis += $"{GeneralCharacteristics.AtScanLevel}. ";
            }
            if (GeneralCharacteristics.Ligaments.SelectedValue == GeneralCharacteristics.Ligaments.Data[1])
            {
                // Runs only when the second Ligaments option is selected. The extra text is
                // lowercased, then its first character is uppercased, so "ABC Def" becomes "Abc
                // def". With empty text only ". " is appended.
                string text = GeneralCharacteristics.Ligaments.AddText.ToLower();
                if (text.Length > 0)
                {
                    text = text.Substring(0, 1).ToUpper() + text.Substring(1, text.Length - 1);
                }
                diagnosis += $"{text}. ";
            }
            // Muscle.ToString returns "норма." when no muscle flag is set, so this test adds the
            // swelling sentence as soon as any flag is true. GetLong is used here and ToString for
            // hypertrophy; both results already end with a period.
            if (GeneralCharacteristics.MuscleSwellingCheck.ToString() != "норма.")
            {
                diagnosis += $"Отек {GeneralCharacteristics.MuscleSwellingCheck.GetLong()} ";
            }
            if (GeneralCharacteristics.MuscleHypertrophyCheck.ToString() != "норма.")
            {
                diagnosis += $"Гипертрофия  {GeneralCharacteristics.MuscleHypertrophyCheck.ToString()} ";
            }
            return diagnosis;
        }
        /// <summary>
        /// Диагностическое заключение для правого ВНЧС
        /// </summary>
        public string GetDiagnosisRight()
        {
            // Sections are appended in a fixed order: head morphology, head position from the
            // joint space, disc position, then head trajectory.
            string diagnosis = "";
            // морфология головки нижней челюсти
            if (MorphologyCondyleHeads.Right.SelectedValue == MorphologyCondyleHeads.Right.Data[1])
            {
                diagnosis += "Артроз 1-2 стадии по Kellgren. ";
            }
            else if (MorphologyCondyleHeads.Right.SelectedValue == MorphologyCondyleHeads.Right.Data[2])
            {
                diagnosis += "Артроз 2 стадии по Kellgren. ";
            }
            // ширина суставной щели справа
            if (JointSpaceWidth.Right.Upper < 3.5 && JointSpaceWidth.Right.Retrocondylar < 2)
            {
                diagnosis += "Ресуртрузионный тип стояния головки. ";
            }
            else if (JointSpaceWidth.Right.Upper < 3.5)
            {
                diagnosis += "Суртрузионный тип стояния головки. ";
            }
            else if (JointSpaceWidth.Right.Retrocondylar < 2)
            {
                diagnosis += "Ретрузионный тип стояния головки. ";
            }
            // диск
            if (DiscPosition.RightClock.GetDiagnosisShort() == "Данных за смещения диска в сагиттальной плоскости не получено" && DiscPosition.MouthCloseRight.IsTop && DiscPosition.MouthOpenRight.IsTop)
            {
                // With unchanged morphology (option 0), the sentence also states that no
                // structural changes were found.
                if (MorphologyCondyleHeads.Right.SelectedValue == MorphologyCondyleHeads.Right.Data[0])
                {
                    diagnosis += "Структурных изменений ВНЧС, данных за смещение диска не получено. ";
                }
                else{
                diagnosis += "Данных за смещение диска не получено. ";
                }
            }
            else
            {
                // This branch is reached either when the disc is shifted sagittally or when IsTop
                // is false with the mouth closed or open.
                if (DiscPosition.RightClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                {
                    // The short text is followed by "диска " and one of three reduction suffixes,
                    // chosen by open-mouth option index 0, 1 or 2. Any other value leaves the
                    // sentence without a suffix or period.
                    diagnosis += $"{DiscPosition.RightClock.GetDiagnosisShort()} диска ";
                    if (DiscPosition.MouthOpenDiskRight.SelectedValue == DiscPosition.MouthOpenDiskRight.Data[0] && DiscPosition.RightClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "с репозицией. ";
                    }
                    else if (DiscPosition.MouthOpenDiskRight.SelectedValue == DiscPosition.MouthOpenDiskRight.Data[1] && DiscPosition.RightClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "без репозиции. ";
                    }
                    else if (DiscPosition.MouthOpenDiskRight.SelectedValue == DiscPosition.MouthOpenDiskRight.Data[2] && DiscPosition.RightClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "с частичной репозицией. ";
                    }
                }
                else
                {
                    // Reached when the sagittal text is the normal one but a coronal item is not
                    // IsTop. The coronal text below is then the only disc finding.
                    diagnosis += "Данных за смещения диска в сагиттальной плоскости не получено. ";
                }
                // The coronal text is appended in both sub-branches. It is built from this side's
                // closed-mouth and open-mouth items.
                diagnosis += $"{DiscPosition.GetDiagnosesCoronal(DiscPosition.MouthCloseRight, DiscPosition.MouthOpenRight)}. ";
            }
            // траектория движения головки
            if (DiscPosition.HeadCondylarProcessRight.SelectedValue == DiscPosition.HeadCondylarProcessRight.Data[1])
            {
                diagnosis += "Гипермобильность.";
            }
            else if (DiscPosition.HeadCondylarProcessRight.SelectedValue == DiscPosition.HeadCondylarProcessRight.Data[2])
            {
                diagnosis += "Гипомобильность.";
            }
            return diagnosis;
        }
        /// <summary>
        /// Диагностическое заключение для левого ВНЧС
        /// </summary>
        public string GetDiagnosisLeft()
        {
            // Mirror of GetDiagnosisRight using the left-side instances; keep the two methods in
            // step.
            string diagnosis = "";
            // морфология головки нижней челюсти
            if (MorphologyCondyleHeads.Left.SelectedValue == MorphologyCondyleHeads.Left.Data[1])
            {
                diagnosis += "Артроз 1-2 стадии по Kellgren. ";
            }
            else if (MorphologyCondyleHeads.Left.SelectedValue == MorphologyCondyleHeads.Left.Data[2])
            {
                diagnosis += "Артроз 2 стадии по Kellgren. ";
            }
            // ширина суставной щели лево
            if (JointSpaceWidth.Left.Upper < 3.5 && JointSpaceWidth.Left.Retrocondylar < 2)
            {
                diagnosis += "Ресуртрузионный тип стояния головки. ";
            }
            else if (JointSpaceWidth.Left.Upper < 3.5)
            {
                diagnosis += "Суртрузионный тип стояния головки. ";
            }
            else if (JointSpaceWidth.Left.Retrocondylar < 2)
            {
                diagnosis += "Ретрузионный тип стояния головки. ";
            }
            // диск
            if (DiscPosition.LeftClock.GetDiagnosisShort() == "Данных за смещения диска в сагиттальной плоскости не получено" && DiscPosition.MouthCloseLeft.IsTop && DiscPosition.MouthOpenLeft.IsTop)
            {
                if (MorphologyCondyleHeads.Left.SelectedValue == MorphologyCondyleHeads.Left.Data[0])
                {
                    diagnosis += "Структурных изменений ВНЧС, данных за смещение диска не получено. ";
                }
                else
                {
                    diagnosis += "Данных за смещение диска не получено. ";
                }
            }
            else
            {
                if (DiscPosition.LeftClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                {

                    diagnosis += $"{DiscPosition.LeftClock.GetDiagnosisShort()} диска ";
                    if (DiscPosition.MouthOpenDiskLeft.SelectedValue == DiscPosition.MouthOpenDiskLeft.Data[0] && DiscPosition.LeftClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "с репозицией. ";
                    }
                    else if (DiscPosition.MouthOpenDiskLeft.SelectedValue == DiscPosition.MouthOpenDiskLeft.Data[1] && DiscPosition.LeftClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "без репозиции. ";
                    }
                    else if (DiscPosition.MouthOpenDiskLeft.SelectedValue == DiscPosition.MouthOpenDiskLeft.Data[2] && DiscPosition.LeftClock.GetDiagnosisShort() != "Данных за смещения диска в сагиттальной плоскости не получено")
                    {
                        diagnosis += "с частичной репозицией. ";
                    }
                }
                else
                {
                    diagnosis += "Данных за смещения диска в сагиттальной плоскости не получено. ";
                }
                // Same coronal call as on the right side, using the left closed-mouth and
                // open-mouth items.
                diagnosis += $"{DiscPosition.GetDiagnosesCoronal(DiscPosition.MouthCloseLeft, DiscPosition.MouthOpenLeft)}. ";
            }
            // траектория движения головки
            if (DiscPosition.HeadCondylarProcessLeft.SelectedValue == DiscPosition.HeadCondylarProcessLeft.Data[1])
            {
                diagnosis += "Гипермобильность.";
            }
            else if (DiscPosition.HeadCondylarProcessLeft.SelectedValue == DiscPosition.HeadCondylarProcessLeft.Data[2])
            {
                diagnosis += "Гипомобильность.";
            }
            return diagnosis;
        }

        /// <summary>
        /// All four sections start as default instances, so the diagnosis methods can be called on
        /// a new object. Replacing a section with null makes them throw.
        /// </summary>
        public GeneralCharacteristics GeneralCharacteristics { get; set; } = new GeneralCharacteristics();
        public MorphologyCondyleHeads MorphologyCondyleHeads { get; set; } = new MorphologyCondyleHeads();
        public JointSpaceWidth JointSpaceWidth { get; set; } = new JointSpaceWidth();
        public DiscPosition DiscPosition { get; set; } = new DiscPosition();
    }
}
