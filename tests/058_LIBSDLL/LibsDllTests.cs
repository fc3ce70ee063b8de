extern alias libs;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::ExcelCableLib;
using libs::LIBSDLL;
using MainApp;
using NPOI.XSSF.UserModel;
using Xunit;
using CQuickPickDlg = libs::CQuickPickDlg;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibsDllTests
{
    static string TempFile(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    static string Run(params string[] args)
    {
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.libsdll(args)); }
        finally { Console.SetOut(old); }
        return output.ToString().Replace("\r", "");
    }

    [Fact]
    public void CableSelectorJob_SortsTheBoundRowsAndReturnsTheChosenCableIndex()
    {
        string csv = TempFile("cables.csv");
        File.WriteAllText(csv, "Unit,Freq,Type,kV,PcntClass,PoundPerC,Insul,Source,Install\n" +
            "English,60,CU,15,133,1,XLPE,ICEA,Magnetic\nMetric,50,AL,0.6,100,2,PVC,IEC,Non-Mag.\nEnglish,60,AL,5,100,1,EPR,NEC,Magnetic\n");
        string output = Run("CableSelectorCtrl", csv, "Type", "2");
        Assert.Contains("Metric | 50 | AL | 0.6", output);
        Assert.True(output.IndexOf("| AL |") < output.IndexOf("| CU |"));
        Assert.Contains("chosen cable index: 0", output);
    }

    [Fact]
    public void RelayGridJob_SortPicksTheFirstRowAndAFilterMarksTheGridChanged()
    {
        string csv = TempFile("relays.csv");
        File.WriteAllText(csv, "Manufacturer,Model,RelayType,ProtectionType,Function,Brand\n" +
            "Zeta,R300,Digital,Overcurrent,50/51,Z\nAlpha,M10,Static,Distance,21,A\nBeta,K2,Digital,Differential,87,B\n");
        string output = Run("RelayQuickPickGridView", csv, "1");
        Assert.Contains("initialized: True", output);
        Assert.Contains("after sort, chosen row 0: K2", output);
        Assert.Contains("chosen row 1: M10", output);
        Assert.Contains("changed before filter: False", output);
        Assert.Contains("changed after filter: True", output);
    }

    [Fact]
    public unsafe void QuickPickProxy_IgnoresRowsOnceDoneAndRefusesCallsAfterDetach()
    {
        CQuickPickDlg* picker = (CQuickPickDlg*)Marshal.AllocHGlobal(sizeof(CQuickPickDlg));
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        Form form = new Form { ShowInTaskbar = false };
        try
        {
            grid.Columns.Add("A", "A");
            grid.Rows.Add("x"); grid.Rows.Add("y");
            form.Controls.Add(grid);
            form.Show();
            *picker = new CQuickPickDlg();
            CQuickPickDlg.delegate_proxy_type proxy = new CQuickPickDlg.delegate_proxy_type(picker);
            picker->AttachSelector(grid, proxy);
            picker->SelectRow(1);
            Assert.Equal(1, picker->m_nSelected);
            picker->quick_pick_done = true;
            proxy.selectorDgv_RowEnter(grid, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(1, picker->m_nSelected);
            proxy.detach();
            Assert.Throws<ArgumentNullException>(() => proxy.OnSelectorDgv_Sorted(grid, EventArgs.Empty));
            picker->DetachSelector();
        }
        finally
        {
            form.Dispose();
            Marshal.FreeHGlobal((IntPtr)picker);
        }
    }

    [Fact]
    public void NormaliserJob_RewritesConductorInstallationAndShieldCells()
    {
        string xlsx = TempFile("cables.xlsx");
        XSSFWorkbook book = new XSSFWorkbook();
        var sheet = book.CreateSheet("Cables");
        string[][] rows = { new[] { "Size", "Conductor Type", "Installation", "Shield" }, new[] { "4/0", "AL", "Mag.", "Yes" }, new[] { "250", "CU", "Non-Mag.", "No" } };
        for (int r = 0; r < rows.Length; r++)
        {
            var row = sheet.CreateRow(r);
            for (int c = 0; c < rows[r].Length; c++)
                row.CreateCell(c).SetCellValue(rows[r][c]);
        }
        using (FileStream fs = File.Create(xlsx))
            book.Write(fs);
        string output = Run("normalize", xlsx);
        Assert.Contains("4/0 | Aluminum | Magnetic | Shielded\n250 | Copper | Non-Mag. | Non-Shielded\n", output);
    }

    [Fact]
    public void Normaliser_MatchesExactlyAndPassesOtherColumnsOn()
    {
        Assert.Equal("Cu", DataNormalizer.GetValue((int)CLibExchangeExcel.ColumnId.eConductorType, "Cu"));
        Assert.Equal("Non-Shielded", DataNormalizer.GetValue((int)CLibExchangeExcel.ColumnId.eCableShieldYesNo, null));
        Assert.Equal("AL", DataNormalizer.GetValue(-1, "AL"));
    }

    [Fact]
    public void HelpBridge_SendsTheHelpCommandToTheMainWindowAndEndsAtUser32()
    {
        Assert.Contains("help for 7 ends at user32", Run("help", "7"));
    }

    [Fact]
    public void FuseQuickPickJob_ListsTheWarehouseAndWritesThePickedRecordIntoTheElement()
    {
        string csv = TempFile("fuses.csv");
        File.WriteAllText(csv, "ID,Mfr,Model,Size,Type,kVmax,IntkA,ContAmp\n" +
            "F-1,Alpha,K,100,Current Limiting,15,50,100\nF-2,Beta,T,65,Expulsion,27,12,65\n");
        string output = Run("WHQPFuse", csv, "1");
        Assert.Contains("rows: 2, current: 0", output);
        Assert.Contains("DialogResult: OK", output);
        Assert.Contains("element: F-2,Beta,T,65,Expulsion,27,12,65", output);
    }

    [Fact]
    public void CableProps_RefuseASecondCableOfTheSameSize()
    {
        CablePropManager mgr = new CablePropManager();
        Assert.NotNull(mgr.AddCableProp(new CableProp { CableSize = "4/0" }));
        Assert.Null(mgr.AddCableProp(new CableProp { CableSize = "4/0 " }));
        Assert.Equal(1u, mgr.GetPropsCount());
    }

    [Fact]
    public void CableProps_ListEachCableOnceAndSortTwiceByTheSameColumn()
    {
        CablePropManager mgr = new CablePropManager();
        mgr.AddCableProp(new CableProp { CableSize = "4/0", ConductorOD = 0.5f });
        mgr.AddCableProp(new CableProp { CableSize = "250", ConductorOD = 0.6f });
        Assert.Equal(2, mgr.CablePropsArrayList.Count);
        Assert.Equal(2, mgr.CablePropsArrayList.Count);

        CablePropCollection list = new CablePropCollection();
        list.Add(mgr.CableProps[0]);
        list.Add(mgr.CableProps[1]);
        list.Sort("CableSize", false, new CablePropCollection.CableComparer(list));
        list.Sort("CableSize", false, new CablePropCollection.CableComparer(list));
        Assert.Equal("CableSize  DESC", list.SortString);
        Assert.Equal("4/0", list[0].CableSize);
    }

    [Fact]
    public unsafe void LibraryViewBridge_SelectsOnADoubleClickInTheFirstTwoColumnsAndHoldsBackBackspace()
    {
        CLvcbrLibraryView* view = (CLvcbrLibraryView*)Marshal.AllocHGlobal(sizeof(CLvcbrLibraryView));
        try
        {
            libs::CWrapLvcbrLibraryView bridge = new libs::CWrapLvcbrLibraryView(view);
            NativeEvents.Last = null;
            bridge.OnLfDblClickDatatbl(0, 3, 2, 0, null);
            Assert.Null(NativeEvents.Last);
            bridge.OnLfDblClickDatatbl(0, 3, 1, 0, null);
            Assert.Equal("SendSelectClickMessage()", NativeEvents.Last);
            NativeEvents.Last = null;
            short key = 8;
            bridge.OnEditKeyPressDatatbl(&key);
            Assert.Null(NativeEvents.Last);
            key = 65;
            bridge.OnEditKeyPressDatatbl(&key);
            Assert.Equal("OnKeyPressDatatbl(65)", NativeEvents.Last);
        }
        finally { Marshal.FreeHGlobal((IntPtr)view); }
    }

    [Fact]
    public unsafe void TripPageBridge_PostsTheLookupOnlyForColumnTwoWithLookupOnAndAnEditableMode()
    {
        CTripTMParams* page = (CTripTMParams*)Marshal.AllocHGlobal(sizeof(CTripTMParams));
        try
        {
            *page = default(CTripTMParams);
            page->m_bEnableLookup = true;
            page->m_nAccessMode = 5;
            libs::CWrapTripTMParams bridge = new libs::CWrapTripTMParams(page);
            bridge.OnLfClickDatatbl(0, 1, 2, 0, null);
            page->m_nAccessMode = 0;
            bridge.OnLfClickDatatbl(0, 1, 1, 0, null);
            bridge.OnLfClickDatatbl(0, -1, 2, 0, null);
            Exception posted = Record.Exception(() => bridge.OnLfClickDatatbl(0, 1, 2, 0, null));
            Assert.True(posted is DllNotFoundException || posted is EntryPointNotFoundException, "the lookup post ends at user32");
        }
        finally { Marshal.FreeHGlobal((IntPtr)page); }
    }

    [Fact]
    public void WindTurbineDialogJob_PublishesItsWindowReadsTheLibraryAndMarksItModifiedOnAnEdit()
    {
        string output = Run("WTGDynCKT", "7", "2.5");
        Assert.Contains("window published: True, size id: 7, manufacturer read: 11, model read: 22", output);
        Assert.Contains("numericTextBoxXs = 2.5, library modified: True", output);
        Assert.Contains("help: eoxs(", output);
        Assert.Contains("after Cancel, window published: False", output);
    }
    [Fact]
    public void LineCfgSheetJob_ShowsTheRecordAndRecalculatesSpacingsAndGmdFromTheCoordinates()
    {
        string txt = TempFile("linecfg.txt");
        File.WriteAllText(txt, "ID=LC-GEN\nTypeEnum=ThreePhGenLine\nType=General\nPhase=3 Phase\nNumGrounding=1\nXa=0\nXb=4\nXc=8\nYa=30\nYb=30\nYc=30\n");
        string output = Run("LineCfgProp", txt, "SpacingAB=9", "Xc=12");
        Assert.Contains("sheet of LC-GEN:", output);
        Assert.Contains("[Y Values] Yc = 30", output);
        Assert.Contains("SpacingAB: read-only", output);
        string after = output.Substring(output.IndexOf("after the edits:"));
        Assert.Contains("SpacingBC = 8 (read-only)", after);
        Assert.Contains("SpacingCA = 12 (read-only)", after);
        Assert.Contains("GMD = 7.2684", after);
        Assert.Contains("modified: True", after);

        output = Run("LineCfgProp", txt, "Phase=1 Phase");
        after = output.Substring(output.IndexOf("after the edits:"));
        Assert.Contains("[X Values] X1 = 0", after);
        Assert.Contains("Spacing1N = 0 (read-only)", after);
        Assert.DoesNotContain("Xc =", after);
    }

    [Fact]
    public unsafe void LineCfgSheet_SpacedLineTakesGmdFromItsSpacingsAndPlacesItsEarthWires()
    {
        IntPtr rec = Marshal.AllocHGlobal(sizeof(libs::CWHLineCfgType));
        try
        {
            for (int i = 0; i < sizeof(libs::CWHLineCfgType); i++) ((byte*)rec)[i] = 0;
            Verbs.FillLineCfgRecord((byte*)rec, new[] { "ID=LC-PARA", "TypeEnum=ThreePhParaLine", "Phase=3 Phase", "NumGrounding=2" });
            LineCfgProp sheet = new LineCfgProp((libs::CWHLineCfgType*)rec);
            Assert.False(sheet.IsModified());
            sheet.SpacingAB = 2; sheet.SpacingBC = 4; sheet.SpacingCA = 8;
            Assert.Equal(4.0, sheet.GMD, 4);
            sheet.Height = 40; sheet.DistanceCG = 5; sheet.DistanceGG = 10;
            Assert.Equal(new float[] { 40, 45, -5, 45, 5 }, new[] { sheet.Yb, sheet.Yg1, sheet.Xg1, sheet.Yg2, sheet.Xg2 });
            sheet.NumGrounding = "1";
            Assert.Equal(new float[] { 45, 0, 0, 0 }, new[] { sheet.Yg1, sheet.Xg1, sheet.Yg2, sheet.Xg2 });
            sheet.Restore();
            Assert.Equal(0f, sheet.SpacingAB);
            Assert.Equal("2", sheet.NumGrounding);
        }
        finally { Marshal.FreeHGlobal(rec); }
    }
    [Fact]
    public void LineZSheetJob_LoadsTheNamedConductorsAndConfigurationAndCalculatesThePhaseImpedances()
    {
        string txt = TempFile("linez.txt");
        File.WriteAllText(txt, "ID=LZ-1\nOption=User-Defined\nPhaseID=P-336\nGrdID=G-40\nCfgID=LC-1\nPhase=1 Phase\nFrequency=60\nTemperature=25\n" +
            "phase:ID=P-336\nphase:Source=ACSR\nphase:GMR=0.0244\nphase:RaT1=0.306\nphase:OD=0.721\n" +
            "grd:ID=G-40\ngrd:GMR=0.00814\ngrd:RaT1=0.592\ngrd:OD=0.563\n" +
            "cfg:ID=LC-1\ncfg:TypeEnum=ThreePhGenLine\ncfg:Phase=3 Phase\ncfg:NumNeutral=1\ncfg:NumGrounding=0\n" +
            "cfg:Xa=0\ncfg:Xb=2.5\ncfg:Xc=7\ncfg:Xn=4\ncfg:Ya=29\ncfg:Yb=29\ncfg:Yc=29\ncfg:Yn=25\n");
        string output = Run("LineZProp", txt, "Raa=0.5", "Option=Calculated", "Xaa=1");
        Assert.Contains("sheet of LZ-1:", output);
        Assert.Contains("[Line Impedance] Raa = 0\n", output);
        Assert.Contains("set Raa = 0.5", output);
        Assert.Contains("Xaa: read-only", output);
        string after = output.Substring(output.IndexOf("after the edits:"));
        // the configuration's phase count wins over the record's; the 4-wire line's Kron-reduced matrices
        Assert.Contains("Phase = 3 Phase (read-only)", after);
        Assert.Contains("LinePhaseSource = ACSR (read-only)", after);
        Assert.Contains("CfgXn = 4 (read-only)", after);
        Assert.Contains("Raa = 0.45755", after);
        Assert.Contains("Xab = 0.50168", after);
        Assert.Contains("Rca = 0.15348", after);
        Assert.Contains("Yaa = 5.6711", after);
        Assert.Contains("Yab = -1.8362", after);
    }

    [Fact]
    public void SwitchSheetJob_LoadsTheRecordsRatingsAndRestoreUndoesAnEdit()
    {
        string txt = TempFile("switch.txt");
        File.WriteAllText(txt, "ID=SW-15\nType=Load Break\nMfr=Acme\nRatedkV=15\nIntrkA=12.5\nContAmp=600\nMaxkV=15.5\n");
        string output = Run("SwitchProp", txt, "ContAmp=1200");
        Assert.Contains("sheet of SW-15:", output);
        Assert.Contains("[Header] Type = Load Break", output);
        Assert.Contains("IntrkA = 12.5", output);
        Assert.Contains("MaxkV = 15.5", output);
        string after = output.Substring(output.IndexOf("after the edits:"));
        Assert.Contains("ContAmp = 1200", after.Substring(0, after.IndexOf("restored:")));
        Assert.Contains("modified: True", after);
        string restored = output.Substring(output.IndexOf("restored:"));
        Assert.Contains("ContAmp = 600", restored);
        Assert.Contains("modified: False", restored);
    }

    const string Warehouse = "[Cable]\nCABLE-WH1,ICEA,15,Copper,500,1/C,XLPE,60\nCABLE-WH3,IEC,0.6,Aluminum,240,3/C,PVC,50\n*ELEM,NEC,5,Copper,4/0,3/C,EPR,60\n" +
        "[LinePhase]\nPH-1,Lib,336.4,ACSR,Linnet,60\n[LineGrd]\nGR-1,Lib,3/8,Steel,EHS,60\n[LineCfg]\nCFG-1,3 Phase,3,1,1\n" +
        "[LineZ]\nLZ-1,Calculated,PH-1,GR-1,CFG-1,3\n[Fuse]\nCABLE-WH1,Alpha,K,100,Current Limiting,15,50,100\n" +
        "[Elements]\nC1,Cable,FDR-1,1,Main,Cable,CABLE-WH1\nC2,Cable,FDR-1,2,Main,Cable,CABLE-WH3\nC3,Cable,FDR-2,1,Spare,Cable,CABLE-WH1\nF9,Fuse,FDR-2,1,Main,Fuse,CABLE-WH1\n";

    static string RunWarehouse(string content, params string[] actions)
    {
        string txt = TempFile("warehouse.txt");
        File.WriteAllText(txt, content);
        string output = Run(new[] { "WarehouseParams", txt }.Concat(actions).ToArray());
        Assert.DoesNotContain("script failed", output);
        return output;
    }

    [Fact]
    public void WarehouseJob_AddsRenamesEditsAndRemovesItemsAndReturnsTheChosenID()
    {
        string output = RunWarehouse(Warehouse, "init:Cable", "selection:CABLE-WH3", "add", "rename:CABLE-X", "edit:Size=750", "pick:CABLE-WH1", "remove", "pick:CABLE-X", "update");
        Assert.Contains("opened on Cable, selected: CABLE-WH3", output);
        Assert.Contains("add: Cable CABLE-WH1 CABLE-WH3 *CABLE-WH4", output);
        Assert.Contains("DoModal: 1, chosen: CABLE-X", output);
        string cables = output.Substring(output.IndexOf("[Cable] 2 item(s)"));
        // the added item is the element's record under its new ID, then edited; the removed one is gone from the map
        Assert.Contains("CABLE-X,NEC,5,Copper,750,3/C,EPR,60", cables);
        Assert.DoesNotContain("CABLE-WH1,", cables.Substring(0, cables.IndexOf("[LineZ]")));
    }

    [Fact]
    public void WarehouseNewIDs_FollowTheHighestNumberOfTheCategory()
    {
        string output = RunWarehouse("[Fuse]\nFUSE-WH2,A,K,1,T,1,1,1\nFUSE-WH10,A,K,1,T,1,1,1\nFUSE-WHX,A,K,1,T,1,1,1\n", "tab:Fuse", "add", "add", "close");
        Assert.Contains("add: Fuse FUSE-WH2 FUSE-WH10 FUSE-WHX FUSE-WH11 *FUSE-WH12", output);
        Assert.Contains("DoModal: 1, chosen: (none)", output);
    }

    [Fact]
    public void WarehouseRename_RefusesATakenOrEmptyIDAndTheLineItemsFollowAConductorRename()
    {
        string output = RunWarehouse(Warehouse, "init:Cable", "selection:CABLE-WH1", "pick:CABLE-WH1", "rename:CABLE-WH3", "rename: ", "tab:LinePhase", "pick:PH-1", "rename:PH-9", "close");
        Assert.Contains("rename:CABLE-WH3: Cable *CABLE-WH1 CABLE-WH3", output);
        Assert.Contains("rename: : Cable *CABLE-WH1 CABLE-WH3", output);
        Assert.Contains("DoModal: 1, chosen: CABLE-WH1", output);
        Assert.Contains("LZ-1,Calculated,PH-9,GR-1,CFG-1,3", output);
        Assert.Contains("  PH-9,Lib,336.4,ACSR,Linnet,60", output);
    }

    [Fact]
    public void WarehouseRemove_ClearsTheLineItemsReferenceAndTheChosenItem()
    {
        string output = RunWarehouse(Warehouse, "init:LineGrd", "selection:GR-1", "remove", "tab:LineZ", "pick:LZ-1", "grd", "update");
        Assert.Contains("remove: Line Ground \n", output.Replace("\r", ""));
        Assert.Contains("LZ-1,Calculated,PH-1,,CFG-1,3", output);
        Assert.Contains("DoModal: 1, chosen: (none)", output);
    }

    [Fact]
    public void WarehouseExpand_ListsTheElementsOfTheCategoryThatUseTheItem()
    {
        string output = RunWarehouse(Warehouse, "pick:CABLE-WH1", "expand", "close");
        Assert.Contains("expanded Cable CABLE-WH1: 2 element(s)\n  C1 | Cable | FDR-1 | 1 | Main\n  C3 | Cable | FDR-2 | 1 | Spare\n", output);
        Assert.DoesNotContain("F9 |", output);
    }

    const string WindTurbines = "Model,Note,Type,Key,Locked,Rated_kW_tg,Rated_kV_tg,Freq_tg,CutInSpeed_ar,Kp_pc\n" +
        "V-1500,first,Type 1,101,0,1500,0.69,60,3.5,10\nV-2000,second,Type 3,102,1,2000,0.69,60,4,12\n";

    [Fact]
    public void WindTurbineLibraryJob_ListsTheModelsHandsTheChosenSizeToTheHostAndWritesAnEdit()
    {
        string csv = TempFile("wtg.csv");
        File.WriteAllText(csv, WindTurbines);
        string output = Run("WTGParams2", csv, "102", "tab:2", "pick:101", "Rated_kW_tg=1750");
        Assert.Contains("window published: True, size id: 102, manufacturer: WTG Mfr", output);
        Assert.Contains("* WTG Mfr | V-2000 | second | 2000.000 | 0.690 | 60.00 |", output);
        Assert.Contains("tab Pitch Control: Kdroop,Kp,Ki,Tpe,T1,T2,PiMax,PiMin,Kpp,Kip,Kpc,Kic,Tp,Pset,Wmax,Wmin,Pmax,Pmin,Pirate,Plmax,Plmin,Key", output);
        Assert.Contains("picked V-1500, size id: 101, type: Type 1", output);
        Assert.Contains("Rated_kW_tg=1750: typed, record 1750, shown 1750.000, modified: True", output);
        Assert.Contains("after OK, window published: False, size id: 101", output);
    }

    [Fact]
    public void WindTurbineLibrary_RefusesValuesOutOfRangeAndEditsOfLockedRowsOrOfAReadOnlyLibrary()
    {
        string csv = TempFile("wtg.csv");
        File.WriteAllText(csv, WindTurbines);
        string output = Run("WTGParams2", csv, "102", "pick:101", "Rated_kW_tg=99999999", "pick:102", "Rated_kW_tg=2100", "lock", "Rated_kW_tg=2100", "readonly", "Rated_kV_tg=13.8");
        Assert.Contains("Rated_kW_tg=99999999: typed, record 1500, shown 1500.000, modified: False (Rated kW: 1E+08 is not a valid value)", output);
        Assert.Contains("Rated_kW_tg=2100: refused, record 2000", output);
        Assert.Contains("lock: locked 0, modified: True", output);
        Assert.Contains("Rated_kW_tg=2100: typed, record 2100", output);
        Assert.Contains("Rated_kV_tg=13.8: refused, record 0.69", output);
    }

    [Fact]
    public void WindTurbineLibrary_TakesReactiveLimitsAndControlModesInsideTheirColumnsRange()
    {
        string csv = TempFile("wtg.csv");
        File.WriteAllText(csv, WindTurbines);
        string output = Run("WTGParams2", csv, "102", "tab:3", "pick:101", "Qmax_oc3=0.436", "varflg_oc3=0");
        Assert.Contains("Qmax_oc3=0.436: typed, record 0.436, shown 0.436, modified: True\n", output);
        Assert.Contains("varflg_oc3=0: typed, record 0, shown 0, modified: True\n", output);
    }
}
