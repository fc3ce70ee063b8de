using System.Collections.Generic;
using CalneTor;
using TalviRix;
using Xunit;

namespace CalneTor.Tests
{
    // Utils.SetTypicalFlag fills missing ratings of the loads in a layout; a load whose GUID is
    // also in the reference layout is recalculated against the reference load's values.
    public class RatingCalcTests
    {
        static void SetTypicalFlag(LayOut layout, LayOut reference)
        {
            Utils.SetTypicalFlag(layout, reference, Utils.TYPICAL_FLAG.MFR_TYPICAL_DATA, new Dictionary<string, HashSet<Connect>>(),
                new SortedList<string, string>(), new SortedList<string, string>());
        }

        static InductionMotor Motor(string eff100)
        {
            return new InductionMotor { OtiGUID = "M1", HP = "100", KV = "0.46", PF100 = "85", EFF100 = eff100, IFL = "118.4", EFF75 = "" };
        }

        [Fact]
        public void RoundTripRestoresBlankEfficiencyIntoBlankPartLoadPoints()
        {
            LayOut layout = new LayOut(), reference = new LayOut();
            InductionMotor motor = Motor("");
            layout.IndMotorList.Add(motor);
            reference.IndMotorList.Add(Motor("90"));
            SetTypicalFlag(layout, reference);
            Assert.Equal("90", motor.EFF75);
        }

        [Fact]
        public void RoundTripComparesAStaticLoadWithItsReferenceLoad()
        {
            LayOut layout = new LayOut(), reference = new LayOut();
            StaticLoad load = new StaticLoad { OtiGUID = "S1", KW = "80", Kvar = "60", KVA = "50", PF = "80" };
            layout.StaticLoadList.Add(load);
            reference.StaticLoadList.Add(new StaticLoad { OtiGUID = "S1", KW = "40", Kvar = "30", KVA = "50", PF = "80" });
            SetTypicalFlag(layout, reference);
            Assert.Equal("100", load.KVA);
        }
    }
}
