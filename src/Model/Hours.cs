/*
 * One clock-face slot: its hour number and whether it is checked.
 */
namespace MedicalReport.Model
{
    public class Hours
    {
        public bool IsCheck { get; set; }
        public int Hour { get; set; }
    }
}
