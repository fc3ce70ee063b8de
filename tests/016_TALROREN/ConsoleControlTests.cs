using System;
using System.Runtime.InteropServices;
using ConsoleControlNative;
using NorritixUtilService;
using TALROREN;
using Xunit;

[Collection("online system")]
public class ConsoleControlTests
{
    private static unsafe CConsoleControl_data_CLR MakeData(int localConsole)
    {
        COnLineInfo* info = (COnLineInfo*)Marshal.AllocHGlobal(sizeof(COnLineInfo));
        info->consoleNumber = localConsole;
        info->primaryConsoleNumber = 1;
        Module1.onLineInfoPointer = info;
        ConsoleStatus ws1 = new ConsoleStatus { machineName = "ws1", consoleNumber = 1 };
        ConsoleStatus ws2 = new ConsoleStatus { machineName = "ws2", consoleNumber = 2 };
        ws1.states[1] = ConsoleStateEnum_CLR.Standby;
        return new CConsoleControl_data_CLR { consoles = new[] { ws1, ws2 } };
    }

    [Fact]
    public void DialogListsTheConsolesAndAChangeOnTheLocalConsoleShowsAndSends()
    {
        CConsoleControl_data_CLR data = MakeData(1);
        OnlineSystem.Lights.Clear();
        OnlineSystem.Requests.Clear();
        ConsoleControlDialog dialog = new ConsoleControlDialog();
        try
        {
            dialog.CanEdit(true);
            dialog.ConsoleInfoInterface(data);
            dialog.Show();
            Assert.Equal(2, dialog.Grid.Rows.Count);
            Assert.Equal("ws2", dialog.Grid.Rows[1].Cells[0].Value);
            Assert.Equal("Standby", dialog.Grid.Rows[0].Cells[3].Value);
            Assert.Equal("Not Equipped", dialog.Grid.Rows[1].Cells[7].Value);
            dialog.Grid.Rows[0].Cells[3].Value = "Active";
        }
        finally
        {
            dialog.Close();
            dialog.Dispose();
        }
        // local console: Active is drawn as Standby, the request carries Active
        Assert.Equal((int)MODULE_STATE.MODULE_STANDBY, OnlineSystem.Lights[(int)CONSOLE_MODULE.LIGHT_ONTARGET_ID]);
        int[] request = Assert.Single(OnlineSystem.Requests);
        Assert.Equal(new[] { 1, (int)CONSOLE_MODULE.LIGHT_ONTARGET_ID, (int)MODULE_STATE.MODULE_ACTIVE }, request);
    }

    [Fact]
    public void RemoteUnchangedAndBadChangesAreHandledAsTheRulesSay()
    {
        CConsoleControl_data_CLR data = MakeData(1);
        OnlineSystem.Lights.Clear();
        OnlineSystem.Requests.Clear();
        data.SetConsoleState(1, 2, ConsoleStateEnum_CLR.Active);     // remote: request only
        data.SetConsoleState(0, 1, ConsoleStateEnum_CLR.Standby);    // unchanged: nothing
        data.SetConsoleState(0, 0, ConsoleStateEnum_CLR.HomeOn);     // local HomeOn: request only
        data.SetConsoleState(0, 6, ConsoleStateEnum_CLR.Active);     // no such light
        data.SetConsoleState(2, 0, ConsoleStateEnum_CLR.Active);     // no such client
        Assert.Empty(OnlineSystem.Lights);
        Assert.Equal(2, OnlineSystem.Requests.Count);
        Assert.Equal(new[] { 2, (int)CONSOLE_MODULE.LIGHT_FAULT_ID, (int)MODULE_STATE.MODULE_ACTIVE }, OnlineSystem.Requests[0]);
        Assert.Equal(ConsoleStateEnum_CLR.NotEquipped, data.GetConsoleState(0, 6));
        Assert.Equal(-1, data.GetConsoleNumber(5));
        Assert.True(data.IsLocalConsolePrimary());
        Assert.False(MakeData(2).IsLocalConsolePrimary());
    }

    [Fact]
    public void ConverterMapsNamesAndCodes()
    {
        ConsoleStateConverter converter = new ConsoleStateConverter();
        Assert.Equal(ConsoleStateEnum_CLR.HomeOn, converter.ConvertFrom(4));
        Assert.Equal(ConsoleStateEnum_CLR.NotEquipped, converter.ConvertFrom(7));
        Assert.Equal(ConsoleStateEnum_CLR.NotAvailable, converter.ConvertFrom("Not Available"));
        Assert.Equal(ConsoleStateEnum_CLR.NotEquipped, converter.ConvertFrom("nonsense"));
        Assert.Equal(3, converter.ConvertTo(ConsoleStateEnum_CLR.Active, typeof(int)));
        Assert.Equal("Home On", converter.ConvertTo(ConsoleStateEnum_CLR.HomeOn, typeof(string)));
        Assert.Equal(MODULE_STATE.MODULE_STANDBY, new CConsoleControl_data_CLR().FromClrEnum(ConsoleStateEnum_CLR.Standby));
    }

    [Fact]
    public unsafe void PermissionTextFillsNineLists()
    {
        IntPtr block = Marshal.AllocHGlobal(9 * 8);
        try
        {
            std.yg*[] lists = new std.yg*[9];
            for (int i = 0; i < 9; i++)
                lists[i] = (std.yg*)((byte*)block + i * 8);
            fixed (char* perms = "pd|1,2|3||x|5|6|7|y|8|9|10,11")
                Assert.True(Module1.UpdateConsoleControlPermissions(perms, lists[0], lists[1], lists[2], lists[3], lists[4], lists[5], lists[6], lists[7], lists[8]));
            Assert.Equal(new[] { 1, 2 }, OnlineSystem.Lists[(IntPtr)lists[0]]);
            Assert.Empty(OnlineSystem.Lists[(IntPtr)lists[2]]);
            Assert.Equal(new[] { 5 }, OnlineSystem.Lists[(IntPtr)lists[3]]);
            Assert.Equal(new[] { 8 }, OnlineSystem.Lists[(IntPtr)lists[6]]);
            Assert.Equal(new[] { 10, 11 }, OnlineSystem.Lists[(IntPtr)lists[8]]);
            fixed (char* perms = "xx|1")
                Assert.False(Module1.UpdateConsoleControlPermissions(perms, lists[0], lists[1], lists[2], lists[3], lists[4], lists[5], lists[6], lists[7], lists[8]));
        }
        finally
        {
            Marshal.FreeHGlobal(block);
        }
    }

    [Fact]
    public unsafe void CallHomeIsRefused()
    {
        using (RefusingHomeService service = new RefusingHomeService())
        {
            IntPtr[] cells = new IntPtr[4];
            string[] values = { service.Url, "alice", "alice@example.com", "info" };
            for (int i = 0; i < 4; i++)
            {
                cells[i] = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(cells[i], Marshal.StringToHGlobalUni(values[i]));
            }
            Assert.Equal(-1, Module1.DoCallHomeService((dn*)cells[0], (dn*)cells[1], (dn*)cells[2], (dn*)cells[3], 2));
            Assert.Equal(1, service.Refused);
            Assert.Contains(">2|alice|alice@example.com<", service.LastRequest);
        }
    }
}
