using System;
using System.Runtime.InteropServices;
using NorritixUtilService;
using Xunit;

public class CallHomeTests
{
    private static unsafe int CallHome(string url, byte type)
    {
        string[] values = { url, "alice", "alice@example.com", "info" };
        IntPtr[] cells = new IntPtr[4];
        for (int i = 0; i < 4; i++)
        {
            cells[i] = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(cells[i], Marshal.StringToHGlobalUni(values[i]));
        }
        return Module1.DoCallHomeService((CStringKey*)cells[0], (CStringKey*)cells[1], (CStringKey*)cells[2], (CStringKey*)cells[3], type);
    }

    [Fact]
    public void TypeThreePingsTheLicenceHostAndCallsTheDefaultServiceOthersTheGivenUrl()
    {
        using (RefusingHomeService standard = new RefusingHomeService())
        using (RefusingHomeService given = new RefusingHomeService())
        {
            try
            {
                // the licence host and the default service, both on this machine; loopback is no licence network
                Environment.SetEnvironmentVariable("LICMANAGER_HOST", "127.0.0.1");
                Environment.SetEnvironmentVariable("CALLHOME_URL", standard.Url);
                Assert.Equal(-1, CallHome(given.Url, 3));
                Assert.Equal(0, given.Refused);
                Assert.Equal(1, standard.Refused);
                Assert.Contains("<note>3|alice|alice@example.com</note>", standard.LastRequest);
                Assert.Contains("<info>info</info>", standard.LastRequest);
                Assert.Equal(-1, CallHome(given.Url, 2));
                Assert.Equal(1, given.Refused);
                Assert.Contains("<note>2|alice|alice@example.com</note>", given.LastRequest);
            }
            finally
            {
                Environment.SetEnvironmentVariable("LICMANAGER_HOST", null);
                Environment.SetEnvironmentVariable("CALLHOME_URL", null);
            }
        }
    }
}
