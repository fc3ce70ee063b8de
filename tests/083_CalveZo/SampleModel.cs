using System.IO;
using TalviRix;

namespace CalveZo.Tests
{
    /// <summary>
    /// A small exchange model: a swing utility on bus 1, a cable to bus 2 with loads, a generator
    /// and shunts, and a transformer to bus 3.
    /// </summary>
    public static class SampleModel
    {
        static T Dev<T>(T d, uint iid, string id) where T : Device
        {
            d.IID = iid; d.ID = id; d.InService = "True";
            return d;
        }

        static void Link(PDE pde, string fe, long f, short fp, string te, long t, short tp)
        {
            pde.Connections.ConnectList.Add(new Connect { FromElement = fe, FromIID = f, FromPin = fp, ToElement = te, ToIID = t, ToPin = tp });
        }

        public static string Write(string dir)
        {
            PDE pde = new PDE();
            pde.ProjectInfo.Frequency = "60";
            LayOut l = pde.LayOut;
            foreach (uint i in new uint[] { 1, 2, 3 })
            {
                Bus b = Dev(new Bus(), i, "Bus" + i);
                b.Phase = "0"; b.NominalkV = i == 3 ? "4.16" : "13.8"; b.Area = "1"; b.Zone = "1"; b.VMag = "100"; b.VAng = "0";
                l.BusList.Add(b);
            }
            Utility u = Dev(new Utility(), 10, "U1");
            u.Phase = "0"; u.TypeOfUtility = "0"; u.MW = "5000"; u.Mvar = "2000"; u.VoltageMagnitude = "100"; u.PosR = "1"; u.PosX = "10";
            l.UtilityList.Add(u);
            SynchronousGenerator g = Dev(new SynchronousGenerator(), 11, "G1");
            g.Phase = "0"; g.TypeOfGenerator = "1"; g.MachineType = "0"; g.RealPower = "2"; g.ReactivePower = "1"; g.MVA = "3";
            g.VoltageMagnitude = "100"; g.XdDoublePrime = "15"; g.XOverR = "30"; g.Xd = "180";
            l.SyncGenList.Add(g);
            StaticLoad sl = Dev(new StaticLoad(), 12, "SL1");
            sl.Phase = "0"; sl.KW = "800"; sl.Kvar = "300";
            l.StaticLoadList.Add(sl);
            LumpedLoad ll = Dev(new LumpedLoad(), 13, "LL1");
            ll.Phase = "0"; ll.MVA = "1000"; ll.PF = "80"; ll.MotorLoadPercent = "80"; ll.StaticLoadPercent = "20";
            l.LumpedLoadList.Add(ll);
            Capacitor c = Dev(new Capacitor(), 14, "C1");
            c.Phase = "0"; c.KvarPerBank = "600"; c.NumBanks = "2"; c.KV = "13.8";
            l.CapacitorList.Add(c);
            StaticVar sv = Dev(new StaticVar(), 15, "SVC1");
            sv.Phase = "0"; sv.QC = "5"; sv.QL = "-3"; sv.VMaxPercent = "105"; sv.VMinPercent = "95";
            l.StaticVarList.Add(sv);
            Cable cb = Dev(new Cable(), 20, "Cab1");
            cb.Phase = "0"; cb.DCCable = "0"; cb.CableLengthUnit = "2"; cb.OhmsPerLengthUnit = "2"; cb.LengthValue = "100"; cb.OhmsPerLengthValue = "1000"; cb.RPosValue = "0.1"; cb.XPosValue = "0.2"; cb.EquipmentCable = "false"; cb.ImpedanceUnits = "0"; cb.ZeroOpt = "0";
            l.CableList.Add(cb);
            Transformer2W x = Dev(new Transformer2W(), 21, "T1");
            x.Phase = "0"; x.SecCheckBox = "0"; x.PrimCheckBox = "0"; x.PrimkV = "13.8"; x.SeckV = "4.16"; x.AnsiMVA = "5"; x.AnsiPosZ = "6"; x.AnsiPosXR = "10";
            x.PrimaryMaxPercentTap = x.SecondaryMaxPercentTap = "10"; x.PrimaryMinPercentTap = x.SecondaryMinPercentTap = "-10"; x.PrimaryStepPercentTap = x.SecondaryStepPercentTap = "2.5";
            l.Transformer2WList.Add(x);

            Link(pde, "UTIL", 10, 0, "BUS", 1, 0);
            Link(pde, "CABLE", 20, 0, "BUS", 1, 0);
            Link(pde, "CABLE", 20, 1, "BUS", 2, 0);
            Link(pde, "SYNGEN", 11, 0, "BUS", 2, 0);
            Link(pde, "STLOAD", 12, 0, "BUS", 2, 0);
            Link(pde, "LUMPEDLOAD", 13, 0, "BUS", 2, 0);
            Link(pde, "CAPACITOR", 14, 0, "BUS", 2, 0);
            Link(pde, "SVC", 15, 0, "BUS", 2, 0);
            Link(pde, "XFORM2W", 21, 0, "BUS", 2, 0);
            Link(pde, "XFORM2W", 21, 1, "BUS", 3, 0);

            string path = Path.Combine(dir, "model.xml");
            pde.CreateNorritixXml(path);
            return path;
        }
    }
}
