/*
 * Turns four muscle flags into a comma-separated list of muscle names ending in a period, or into
 * "норма." when no flag is set. ToString and GetLong differ only in whether the pterygoid entries
 * carry the word "мышц".
 */
namespace MedicalReport.Model
{
    public class Muscle
    {
        /// <summary>
        /// Латеральных крыловидных мышц
        /// </summary>
        public bool LateralPterygoid { get; set; }
        /// <summary>
        /// Внутренних крыловидных мышц
        /// </summary>
        public bool MedialPterygoids { get; set; }
        /// <summary>
        /// Височных мышц
        /// </summary>
        public bool TemporalMuscles { get; set; }
        /// <summary>
        /// Собственных жевательных мышц
        /// </summary>
        public bool OwnMasticatoryMuscles { get; set; }

        public override string ToString()
        {
            string pain = "";
            // Diagnostics compares ToString's result with "норма." to decide whether any flag is
            // set. This word and the period added at the end must therefore stay as they are.
            if (!LateralPterygoid && !MedialPterygoids && !TemporalMuscles && !OwnMasticatoryMuscles)
            {
                pain = "норма";
            }
            else
            {
                if (LateralPterygoid)
                {
                    AddString(ref pain, "латеральных крыловидных");
                }
                if (MedialPterygoids)
                {
                    AddString(ref pain, "медиальных крыловидных");
                }
                if (TemporalMuscles)
                {
                    AddString(ref pain, "височных мышц");
                }
                if (OwnMasticatoryMuscles)
                {
                    AddString(ref pain, "собственных жевательных мышц");
                }
            }
            // The period is appended in both branches. Example: LateralPterygoid and
            // TemporalMuscles set give "латеральных крыловидных, височных мышц."
            return pain += ".";
        }

        /// <summary>
        /// Same order and rules as ToString; Diagnostics uses this version for the swelling
        /// sentence.
        /// </summary>
        public string GetLong()
        {
            string pain = "";
            if (!LateralPterygoid && !MedialPterygoids && !TemporalMuscles && !OwnMasticatoryMuscles)
            {
                pain = "норма";
            }
            else
            {
                if (LateralPterygoid)
                {
                    AddString(ref pain, "латеральных крыловидных мышц");
                }
                if (MedialPterygoids)
                {
                    AddString(ref pain, "медиальных крыловидных мышц");
                }
                if (TemporalMuscles)
                {
                    AddString(ref pain, "височных мышц");
                }
                if (OwnMasticatoryMuscles)
                {
                    AddString(ref pain, "собственных жевательных мышц");
                }
            }
            return pain += ".";
        }

        /// <summary>
        /// Puts ", " before every value except the first. Flags therefore appear in the fixed order
        /// of the checks, with no leading separator.
        /// </summary>
        private void AddString(ref string str, string value)
        {
            if (str.Length == 0)
            {
                str += value;
            }
            else
            {
                str += ", " + value;
            }
        }
    }
}
