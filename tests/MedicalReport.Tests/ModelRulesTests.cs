/*
 * Checks that setting any one coronal disc flag clears the others, and checks the short and long
 * text forms of Muscle for no ticked groups and for all four.
 */
using MedicalReport.Model;
using Xunit;

namespace MedicalReport.Tests
{
    /// <summary>
    /// The rules of the coronal disc flags and the muscle findings that the conclusions rest on.
    /// </summary>
    public class ModelRulesTests
    {
        [Fact]
        public void CoronalPlaneDisk_SettingOneFlagClearsTheOthers_AndNamesTheShift()
        {
            var disk = new CoronalPlaneDisk();
            Assert.Equal("не смещен", disk.ToString());

            // Each assignment clears the other two flags. Setting IsTop gives the same text as a
            // new disk.
            disk.IsLeft = true;
            Assert.False(disk.IsTop);
            Assert.False(disk.IsRight);
            Assert.Equal("смещен латерально", disk.ToString());

            disk.IsRight = true;
            Assert.False(disk.IsTop);
            Assert.False(disk.IsLeft);
            Assert.Equal("смещен медиально", disk.ToString());

            disk.IsTop = true;
            Assert.False(disk.IsLeft);
            Assert.False(disk.IsRight);
            Assert.Equal("не смещен", disk.ToString());
        }

        [Fact]
        public void Muscle_NothingTicked_IsNormaInBothForms()
        {
            var muscle = new Muscle();
            // With no group ticked, the short form and the long form give the same text.
            Assert.Equal("норма.", muscle.ToString());
            Assert.Equal("норма.", muscle.GetLong());
        }

        [Fact]
        public void Muscle_TickedGroups_AreJoinedInShortAndLongForms()
        {
            // The short form adds the word мышц only after the temporal group and the own
            // masticatory group, and the long form adds it after all four. Both forms end with a
            // period.
            var muscle = new Muscle { LateralPterygoid = true, MedialPterygoids = true, TemporalMuscles = true, OwnMasticatoryMuscles = true };
            Assert.Equal("латеральных крыловидных, медиальных крыловидных, височных мышц, собственных жевательных мышц.", muscle.ToString());
            Assert.Equal("латеральных крыловидных мышц, медиальных крыловидных мышц, височных мышц, собственных жевательных мышц.", muscle.GetLong());
        }
    }
}
