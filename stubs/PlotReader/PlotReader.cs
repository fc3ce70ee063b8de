// Stand-in of the native half of the PlotFileReader module. The native PlotReader, which reads
// the binary transient-stability and motor-starting plot files, is not part of this code base;
// this placeholder holds only what the managed wrappers use: the object itself, allocated on the
// native heap, its destructor (Module1.oe) and the native delete.
using System;
using System.Runtime.InteropServices;

/// <summary>Placeholder of the native plot reader: the name of the plot file it was made for.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct PlotReader
{
    public IntPtr fileName;
}

/// <summary>The module's native helpers that the managed wrappers call.</summary>
public static unsafe class Module1
{
    /// <summary>Readers made by @new and not yet deleted.</summary>
    public static int LiveReaders { get; private set; }

    /// <summary>Allocates a reader for a plot file on the native heap.</summary>
    public static PlotReader* @new(string fileName)
    {
        PlotReader* reader = (PlotReader*)Marshal.AllocHGlobal(sizeof(PlotReader));
        reader->fileName = Marshal.StringToHGlobalUni(fileName ?? string.Empty);
        LiveReaders++;
        return reader;
    }

    /// <summary>The reader's destructor: frees what the reader holds.</summary>
    public static void oe(PlotReader* reader)
    {
        if (reader->fileName != IntPtr.Zero)
            Marshal.FreeHGlobal(reader->fileName);
        reader->fileName = IntPtr.Zero;
    }

    /// <summary>Frees the reader's own memory.</summary>
    public static void delete(void* block)
    {
        Marshal.FreeHGlobal((IntPtr)block);
        LiveReaders--;
    }
}
