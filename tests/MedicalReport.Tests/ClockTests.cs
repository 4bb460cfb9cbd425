/*
 * Checks Clock's sagittal texts through its hour flags: single hours and hour pairs map to long
 * and short texts, an object initializer sets the flags in written order, and ToString joins the
 * checked hours. Each test builds its own Clock, and Check sets an hour by reflection on the IsOne
 * to IsTwelve properties.
 */
using MedicalReport.Model;
using Xunit;

namespace MedicalReport.Tests
{
    /// <summary>
    /// The sagittal disc position: the hour bands and pairs that give the report's texts, and the
    /// clock's limit of two checked hours.
    /// </summary>
    public class ClockTests
    {
        /// <summary>
        /// These are the long sagittal texts that single hours and pairs are expected to give, and
        /// the cases below share them.
        /// </summary>
        private const string NotShifted = "не смещен";
        private const string SmallVentral = "смещен кпереди (малое вентральное смещение)";
        private const string FullVentral = "смещен кпереди (полное вентральное смещение)";
        private const string Dorsal = "смещен кзади (дорзальное смещение)";

        [Theory]
        [InlineData(12, NotShifted, "Данных за смещения диска в сагиттальной плоскости не получено")]
        [InlineData(10, SmallVentral, "Малое вентральное смещение")]
        [InlineData(6, FullVentral, "Полное вентральное смещение")]
        [InlineData(5, Dorsal, "Дорзальное смещение")]
        public void SingleHour_GivesItsBand(int hour, string diagnosis, string shortDiagnosis)
        {
            var clock = new Clock();
            Check(clock, hour);
            Assert.Equal(diagnosis, clock.GetDiagnosis());
            Assert.Equal(shortDiagnosis, clock.GetDiagnosisShort());
        }

        /// <summary>
        /// The pairs include 12 with 1, which wrap across the top of the face, and 3 with 9, which
        /// expects an empty string.
        /// </summary>
        [Theory]
        [InlineData(11, 12, NotShifted)]
        [InlineData(12, 1, NotShifted)]
        [InlineData(9, 10, SmallVentral)]
        [InlineData(10, 11, SmallVentral)]
        [InlineData(8, 9, FullVentral)]
        [InlineData(7, 8, FullVentral)]
        [InlineData(6, 7, FullVentral)]
        [InlineData(1, 2, Dorsal)]
        [InlineData(4, 5, Dorsal)]
        [InlineData(5, 6, Dorsal)]
        [InlineData(3, 9, "")]
        public void Pair_GivesItsListedText(int first, int second, string diagnosis)
        {
            var clock = new Clock();
            Check(clock, first);
            Check(clock, second);
            Assert.Equal(diagnosis, clock.GetDiagnosis());
        }

        /// <summary>
        /// Five and six form the same pair that the dorsal pair case checks, but this test asserts
        /// the short conclusion.
        /// </summary>
        [Fact]
        public void FiveAndSixOClock_GiveTheDorsalConclusion()
        {
            var clock = new Clock { IsSix = true, IsFive = true };
            Assert.Equal("Дорзальное смещение", clock.GetDiagnosisShort());
        }

        [Fact]
        public void ThirdHour_DropsAndUnchecksTheOldest()
        {
            // The flags are set in written order, so twelve is the third hour and ten, the first
            // one checked, is unchecked.
            var clock = new Clock { IsTen = true, IsEleven = true, IsTwelve = true };
            Assert.False(clock.IsTen);
            Assert.True(clock.IsEleven);
            Assert.Equal("11-12", clock.ToString());

            // Unchecking one of the two remaining hours leaves a single hour, which is written
            // without a dash.
            clock.IsEleven = false;
            Assert.Equal("12", clock.ToString());
        }

        [Fact]
        public void ToString_JoinsHoursAscending_OneOClockAfterTwelve()
        {
            var clock = new Clock { IsOne = true, IsTwelve = true };
            // One o'clock is written as 13 and placed after twelve, so 1 and 12 read "12-13"
            // rather than "1-12".
            Assert.Equal("12-13", clock.ToString());
        }

        /// <summary>
        /// Checks the hour of the clock face as the window's hour box does.
        /// </summary>
        private static void Check(Clock clock, int hour)
        {
            // Hour 1 reads HourNames[0], which is IsOne. An hour outside 1 to 12 throws
            // IndexOutOfRangeException.
            typeof(Clock).GetProperty(HourNames[hour - 1]).SetValue(clock, true);
        }

        private static readonly string[] HourNames =
        {
            "IsOne", "IsTwo", "IsThree", "IsFour", "IsFive", "IsSix",
            "IsSeven", "IsEight", "IsNine", "IsTen", "IsEleven", "IsTwelve"
        };
    }
}
