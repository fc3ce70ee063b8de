using ObmeTro;
using Xunit;

public class SymbolDataTests
{
    [Fact]
    public void ToString_FromString_RoundTripsShapesAndCommands()
    {
        SymbolData symbol = new SymbolData { Width = 40, Height = 20.5f };
        SymbolData.ShapeData path = new SymbolData.ShapeData { StrokeColor = 0xFF102030, StrokeThickness = 2.5, Fill = true, FillColor = 0x80FF0000, CanvasName = "Main" };
        for (int k = 0; k < 4; k++) path.commandData.Add(new SymbolData.CommandData());
        path.commandData[0].Move(1, 2);
        path.commandData[1].Line(3, 4);
        path.commandData[2].Bezier(5, 6, 7, 8, 9, 10);
        path.commandData[3].Arc(11, 12, 45, 1, 0, 13, 14);
        SymbolData.ShapeData image = new SymbolData.ShapeData { Shape = SymbolData.SymbolShape.shapeImage, ImageSource = "a.png", Visible = false, Left = 3, Top = 4 };
        image.ImageTransform[0] = 1; image.ImageTransform[5] = -2;
        symbol.PathList.Add(path);
        symbol.PathList.Add(image);

        string xml = symbol.ToString();
        Assert.Contains("<SymbolData", xml);
        Assert.Contains("Command=\"commandEllipticalArc\"", xml);
        SymbolData back = SymbolData.FromString(xml);

        Assert.Equal(20.5f, back.Height);
        Assert.Equal(2, back.PathList.Count);
        SymbolData.ShapeData p = back.PathList[0];
        Assert.Equal(0xFF102030u, p.StrokeColor);
        Assert.Equal(0x80FF0000u, p.FillColor);
        Assert.True(p.Fill);
        Assert.Equal("Main", p.CanvasName);
        Assert.Equal(SymbolData.Command.commandBezier, p.commandData[2].command);
        Assert.Equal(new double[] { 5, 6, 7, 8, 9, 10 }, p.commandData[2].parameters);
        Assert.Equal(SymbolData.Command.commandEllipticalArc, p.commandData[3].command);
        Assert.Equal(new double[] { 11, 12, 45, 1, 0, 13, 14 }, p.commandData[3].parameters);
        SymbolData.ShapeData i = back.PathList[1];
        Assert.Equal(SymbolData.SymbolShape.shapeImage, i.Shape);
        Assert.False(i.Visible);
        Assert.Equal(new double[] { 1, 0, 0, 0, 0, -2 }, i.ImageTransform);
    }

    [Fact]
    public void FromString_BadXmlGivesNull()
    {
        Assert.Null(SymbolData.FromString("<Other />"));
        Assert.Null(SymbolData.FromString(""));
    }

    [Fact]
    public void ColorHelpers_ReplaceOneChannelOnly()
    {
        Assert.Equal(0xFF, SymbolData.GetRed(0x80FF4020));
        Assert.Equal(0x40, SymbolData.GetGreen(0x80FF4020));
        Assert.Equal(0x20, SymbolData.GetBlue(0x80FF4020));
        Assert.Equal(0x80124020u, SymbolData.SetRed(0x80FF4020, 0x12));
        Assert.Equal(0x80FFFF20u, SymbolData.SetGreen(0x80FF4020, 0xFF));
        Assert.Equal(0x80FF4001u, SymbolData.SetBlue(0x80FF40FF, 0x01));
    }

    [Fact]
    public void FromString_ReadsTextWhoseHeaderNamesACodePage()
    {
        SymbolData symbol = new SymbolData();
        symbol.PathList.Add(new SymbolData.ShapeData { ImageSource = "caf\u00e9.png" });
        string xml = System.Text.RegularExpressions.Regex.Replace(symbol.ToString(), "encoding=\"[^\"]*\"", "encoding=\"windows-1252\"");
        Assert.Equal("caf\u00e9.png", SymbolData.FromString(xml).PathList[0].ImageSource);
    }
}
