/*
 * Holds the head morphology choice for each joint as two independent ChangedData items, with
 * identical option lists and the first option preselected.
 */
using System.Collections.Generic;

namespace MedicalReport.Model
{
    /// <summary>
    /// Diagnostics reads these lists by position. Option 0 counts as unchanged for the disc
    /// sentence, and options 1 and 2 each add an arthrosis sentence, so keep the order and count of
    /// entries.
    /// </summary>
    public class MorphologyCondyleHeads
    {
        /// <summary>
        /// Морфология правой головки нижней челюсти
        /// </summary>
        public ChangedData Right { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "головка не изменена, кортикальный слой четко прослеживается, костные разрастания не выявлены", "субкортикальный склероз, костные заострения суставной поверхности головки", "субкортикальный склероз, остеофиты" }, SelectedValue = "головка не изменена, кортикальный слой четко прослеживается, костные разрастания не выявлены" };
        /// <summary>
        /// Морфология левой головки нижней челюсти
        /// </summary>
        public ChangedData Left { get; set; } = new ChangedData() { IsLast = true, AddText = "", Data = new List<string> { "головка не изменена, кортикальный слой четко прослеживается, костные разрастания не выявлены", "субкортикальный склероз, костные заострения суставной поверхности головки", "субкортикальный склероз, остеофиты" }, SelectedValue = "головка не изменена, кортикальный слой четко прослеживается, костные разрастания не выявлены" };
    }
}
