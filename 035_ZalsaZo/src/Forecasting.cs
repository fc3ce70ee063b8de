using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Stand-in of the host's native load-forecast interface, which the host hands to the dialogs as a
/// pointer: a pointer-sized block holding a GCHandle to the managed object that plays the host
/// (ZalsaZo.ILoadForecastHost); the members are the calls the dialogs make on it.
/// </summary>
public unsafe struct ILoadForecastInterface
{
    private IntPtr m_Host;
    private ZalsaZo.ILoadForecastHost Host { get { return (ZalsaZo.ILoadForecastHost)GCHandle.FromIntPtr(m_Host).Target; } }
    public string GetProjectPath() { return Host.GetProjectPath(); }
    public int ForecastNow() { return Host.ForecastNow(); }
    public ObveRio.LordelinHoliday[] GetHolidays() { return Host.GetHolidays(); }
    public System.Collections.Generic.IList<string[]> GetWeatherMeters(bool humidity) { return Host.GetWeatherMeters(humidity); }

    /// <summary>A block for host, freed by Free.</summary>
    public static ILoadForecastInterface* Create(ZalsaZo.ILoadForecastHost host)
    {
        ILoadForecastInterface* block = (ILoadForecastInterface*)Marshal.AllocHGlobal(IntPtr.Size);
        block->m_Host = GCHandle.ToIntPtr(GCHandle.Alloc(host));
        return block;
    }

    public static void Free(ILoadForecastInterface* block)
    {
        if (block == null) return;
        GCHandle.FromIntPtr(block->m_Host).Free();
        Marshal.FreeHGlobal((IntPtr)block);
    }
}

/// <summary>Native placeholder: the host's file dialog owner, handed on by pointer only.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public unsafe struct OpenDialogIntPtr
{
    private long v;
}

// The help manager namespace the weather dialog names; help goes through IOTIHelpInterface.
namespace LORDELINHelpManager { }

namespace ZalsaZo
{
    /// <summary>What the forecasting dialogs ask of the host program through ILoadForecastInterface.</summary>
    public interface ILoadForecastHost
    {
        /// <summary>Folder of the open project; the trained meters file (MetersDet.xml) is kept there.</summary>
        string GetProjectPath();
        /// <summary>Runs the forecast now; nonzero when a forecast is already running.</summary>
        int ForecastNow();
        /// <summary>The holidays of the project.</summary>
        ObveRio.LordelinHoliday[] GetHolidays();
        /// <summary>The temperature (or humidity) meters: meter id, tag id and units each.</summary>
        System.Collections.Generic.IList<string[]> GetWeatherMeters(bool humidity);
    }

    internal static partial class Module1
    {
        /// <summary>The files write flags as "true" and "false".</summary>
        internal static bool ParseBool(string text)
        {
            return text == "true";
        }

        /// <summary>The project's holidays become the default holiday manager's.</summary>
        internal static unsafe void LoadHolidays(ILoadForecastInterface* lfi)
        {
            if (lfi == null)
                return;
            ObveRio.LordelinHoliday[] holidays = lfi->GetHolidays();
            if (holidays == null)
                return;
            foreach (ObveRio.LordelinHoliday h in holidays)
                ObveRio.LordelinHolidayManager.DefaultManager.AddHoliday(h);
        }
    }

    /// <summary>
    /// One meter's training settings, as the trained meters file (Meter elements) holds them and
    /// the training and weather dialogs edit them.
    /// </summary>
    public class TrainingData
    {
        public string meterName = string.Empty;
        public string meterType = string.Empty;
        public string meterTypeEx = string.Empty;
        public string date = string.Empty;
        public string dataType = string.Empty;
        public string sectorName = string.Empty;
        public string method = string.Empty;
        public string numMonthsData = string.Empty;
        public string numWeeksData = string.Empty;
        public bool patternRec;
        public bool LoadWx;
        public string tempId = string.Empty;
        public string humId = string.Empty;
        public bool historicalTempUserDefined;
        public bool historicalHumUserDefined;
        public string historicalOnlineTempId = string.Empty;
        public string historicalOnlineHumId = string.Empty;
        public string userDefinedOnlineTempId = string.Empty;
        public string userDefinedOnlineHumId = string.Empty;
        public string onlineTempTagID = string.Empty;
        public string onlineTempTagIDUnits = string.Empty;
        public string onlineHumTagID = string.Empty;
        public string pTagID = string.Empty;
        public string qTagID = string.Empty;
        public string externalFileName = string.Empty;
        public string forecastTemperatureFileName = string.Empty;
        public string forecastHumidityFileName = string.Empty;
        public string weatherTemperatureName = string.Empty;
        public string weatherTemperatureType = string.Empty;
        public string weatherHumidityName = string.Empty;
        public string weatherHumidityType = string.Empty;
        public string isForecasted = string.Empty;
        public string DBID = string.Empty;
    }

    /// <summary>
    /// The controller's access to the forecasting database, which the engine behind the
    /// interface owns.
    /// </summary>
    public unsafe class CDatabaseHelper : IDisposable
    {
        private ILoadForecastInterface* m_lfInterface;

        public CDatabaseHelper(ILoadForecastInterface* lFI) { m_lfInterface = lFI; }

        public void Dispose() { m_lfInterface = null; }
    }

    /// <summary>
    /// The forecast inputs the weather dialog hands back: the pattern library it picks from and
    /// the temperature and humidity forecast sources chosen.
    /// </summary>
    public class LoadForecastingInputs
    {
        public string patternLibName = string.Empty;
        public string tempPatName = string.Empty;
        public string humPatName = string.Empty;
    }
}
