using System;
using System.Runtime.InteropServices;

// Stand-ins for the native interfaces the host program hands to this bridge as pointers. Each is a
// pointer-sized block holding a GCHandle to the managed object that plays the host (see
// stubs/MainApp/076_ObveRio.cs); the members are the calls this bridge makes on it.

/// <summary>Allocates and frees the native blocks of the host interfaces below.</summary>
public static unsafe class NativeHost
{
    public static T* Create<T>(object host) where T : unmanaged
    {
        IntPtr* block = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size);
        *block = GCHandle.ToIntPtr(GCHandle.Alloc(host));
        return (T*)block;
    }

    public static void Free(void* block)
    {
        if (block == null) return;
        GCHandle.FromIntPtr(*(IntPtr*)block).Free();
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static object Target(IntPtr handle)
    {
        return GCHandle.FromIntPtr(handle).Target;
    }
}

/// <summary>The host's config callbacks: help, update and reload requests of the Options editor.</summary>
public struct IConfigCallbacks
{
    private IntPtr m_Host;
    private TalreRix.IConfigCallback Host { get { return (TalreRix.IConfigCallback)NativeHost.Target(m_Host); } }
    public void OnHelp(int nID) { Host.OnHelp(nID); }
    public void OnUpdate() { Host.OnUpdate(); }
    public void OnReloadStarDefaults() { Host.OnReloadStarDefaults(); }
    public void OnReinitializeThemeManager() { Host.OnReinitializeThemeManager(); }
}

/// <summary>The owner of the configuration defaults: applies a changed entry, names the ini file.</summary>
public struct IUseDefaults
{
    private IntPtr m_Host;
    private TalreRix.IConfigCallback Host { get { return (TalreRix.IConfigCallback)NativeHost.Target(m_Host); } }
    public void ApplyChange(int key) { Host.ApplyChange(key); }
    public string GetIniFileName() { return Host.GetDalvivanIniFileName(); }
}

namespace ObveRio
{
    /// <summary>What the irradiance dialog's owner does with a result.</summary>
    public interface IIrradianceHost
    {
        void UpdateSelected(float irradiance);
        void UpdateAll(float irradiance);
        void UpdateStatusText(string text);
    }

    /// <summary>The dialog's owner (native holder object).</summary>
    public struct IIrradianceCalculatorCallback
    {
        private IntPtr m_Host;
        private IIrradianceHost Host { get { return (IIrradianceHost)NativeHost.Target(m_Host); } }
        public void UpdateSelected(float irradiance) { Host.UpdateSelected(irradiance); }
        public void UpdateAll(float irradiance) { Host.UpdateAll(irradiance); }
        public void UpdateStatusText(string text) { Host.UpdateStatusText(text); }
    }

    /// <summary>Results of one irradiance calculation.</summary>
    public struct IrradianceResult
    {
        public float Declination, EquationOfTime, SolarTime, Altitude, Azimuth, Sunrise, Sunset, AirMass, Irradiance;
    }

    /// <summary>
    /// The native solar calculation: sun position for a place and local time, clear-sky
    /// irradiance on a horizontal surface (W/m2) from the air mass.
    /// </summary>
    public struct IIrradianceCalculation
    {
        private IntPtr m_Unused;

        public IrradianceResult Calculate(float latitude, float longitude, double utcOffsetHours, DateTime localTime)
        {
            IrradianceResult r = new IrradianceResult();
            double rad = Math.PI / 180.0;
            int n = localTime.DayOfYear;
            double b = 2.0 * Math.PI * (n - 81) / 364.0;
            r.Declination = (float)(23.45 * Math.Sin(2.0 * Math.PI * (284 + n) / 365.0));
            r.EquationOfTime = (float)(9.87 * Math.Sin(2 * b) - 7.53 * Math.Cos(b) - 1.5 * Math.Sin(b)); // minutes
            double clock = localTime.TimeOfDay.TotalHours;
            double solar = clock + (4.0 * (longitude - 15.0 * utcOffsetHours) + r.EquationOfTime) / 60.0;
            r.SolarTime = (float)solar;
            double h = 15.0 * (solar - 12.0) * rad, lat = latitude * rad, dec = r.Declination * rad;
            double sinAlt = Math.Sin(lat) * Math.Sin(dec) + Math.Cos(lat) * Math.Cos(dec) * Math.Cos(h);
            double alt = Math.Asin(sinAlt);
            r.Altitude = (float)(alt / rad);
            double cosAz = (Math.Sin(dec) - sinAlt * Math.Sin(lat)) / (Math.Cos(alt) * Math.Cos(lat));
            double az = Math.Acos(Math.Max(-1.0, Math.Min(1.0, cosAz))) / rad;
            r.Azimuth = (float)(h > 0 ? 360.0 - az : az);
            double cosH0 = Math.Max(-1.0, Math.Min(1.0, -Math.Tan(lat) * Math.Tan(dec)));
            double halfDay = Math.Acos(cosH0) / rad / 15.0;
            double shift = (4.0 * (longitude - 15.0 * utcOffsetHours) + r.EquationOfTime) / 60.0;
            r.Sunrise = (float)(12.0 - halfDay - shift);
            r.Sunset = (float)(12.0 + halfDay - shift);
            if (sinAlt > 0)
            {
                r.AirMass = (float)(1.0 / (sinAlt + 0.50572 * Math.Pow(r.Altitude + 6.07995, -1.6364)));
                r.Irradiance = (float)(1353.0 * Math.Pow(0.7, Math.Pow(r.AirMass, 0.678)) * sinAlt);
            }
            return r;
        }
    }
}
