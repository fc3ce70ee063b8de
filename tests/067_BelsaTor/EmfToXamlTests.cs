using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Xunit;

public class EmfToXamlTests
{
    // A 200 x 100 pixel EMF: header, red solid brush, one filled polygon 10,10-150,60, end of file.
    static void WriteEmf(string path)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            w.Write(1); w.Write(88);                                   // EMR_HEADER
            w.Write(0); w.Write(0); w.Write(199); w.Write(99);         // bounds
            w.Write(0); w.Write(0); w.Write(5290); w.Write(2645);      // frame, 0.01 mm
            w.Write(0x464D4520); w.Write(0x10000); w.Write(88 + 24 + 12 + 44 + 20); w.Write(5);
            w.Write((short)2); w.Write((short)0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(1024); w.Write(768); w.Write(271); w.Write(203);   // device pixels, millimetres
            w.Write(39); w.Write(24); w.Write(1); w.Write(0); w.Write(0x000000FF); w.Write(0); // CREATEBRUSHINDIRECT
            w.Write(37); w.Write(12); w.Write(1);                      // SELECTOBJECT
            w.Write(86); w.Write(44); w.Write(10); w.Write(10); w.Write(150); w.Write(60); w.Write(4); // POLYGON16
            foreach (short v in new short[] { 10, 10, 150, 10, 150, 60, 10, 60 }) w.Write(v);
            w.Write(14); w.Write(20); w.Write(0); w.Write(16); w.Write(20); // EOF
        }
    }

    [Fact]
    public void CreateNewXamlFromEmf_WritesCanvasAndPngImage()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        WriteEmf(Path.Combine(dir, "B1.emf"));
        string outDir = Path.Combine(dir, "out");
        Directory.CreateDirectory(outDir);

        // the arguments Main builds for drawing "B1" from dir into outDir
        MethodInfo create = Type.GetType("BelsaTor.EmfToXaml, BelsaTor").GetMethod("CreateNewXamlFromEmf", BindingFlags.NonPublic | BindingFlags.Static);
        create.Invoke(null, new object[] { Path.Combine(outDir, "B1_files"), "B1.emf", Path.Combine(dir, "B1.emf"), "B1.xaml",
            Path.Combine(outDir, "B1.xaml"), "image0.jpg", "B1_files", Path.Combine(outDir, "B1_files", "image0.jpg") });

        string xaml = File.ReadAllText(Path.Combine(outDir, "B1.xaml"));
        Assert.Contains("x:Name=\"Document\" Width=\"201\" Height=\"101\" Clip=\"F1 M 0, 0L 201, 0L 201, 101L 0, 101L 0, 0\"", xaml);
        Assert.Contains("<Image x:Name=\"Image\" Source=\"B1_files/image0.jpg\" Width=\"201\" Height=\"101\"", xaml);
        using (Bitmap png = new Bitmap(Path.Combine(outDir, "B1_files", "image0.jpg")))
        {
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, png.RawFormat.Guid);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), png.GetPixel(50, 30).ToArgb());
            Assert.Equal(0, png.GetPixel(180, 90).A);
        }
    }
}
