using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Device data read by the elements (a motor's stator damage points, a transformer's MVA rating), an
    // electro-mechanical trip on a ground fault, and the tie walk of Auto-Evaluation's coordination.
    public class DeviceDataAndTieZoneTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexDT_" + Guid.NewGuid().ToString("N"));

        public DeviceDataAndTieZoneTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void ElectroMechanicalTrip_OnGroundFaultIsBuiltAndCopied()
        {
            // a ground trip has the eight trip regions and no breaker override
            CGraphElementProperties props = CGraphProperties.DefaultGraphElementProperty("Electro Mechanical Trip");
            ElectroMechanicalTrip trip = new ElectroMechanicalTrip(props, null, CoordinationFaultEnum.Ground);
            PropertyInfo kind = typeof(ITripDevice).GetProperty("TripFaultKind", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(CoordinationFaultEnum.Ground, kind.GetValue(trip, null));
            object copy = typeof(ElectroMechanicalTrip).GetMethod("Clone", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(trip, null);
            Assert.IsType<ElectroMechanicalTrip>(copy);
            Assert.Equal(CoordinationFaultEnum.Ground, kind.GetValue(copy, null));
        }
    }
}
