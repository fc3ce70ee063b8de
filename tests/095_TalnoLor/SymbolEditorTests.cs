using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using ObmeTro;
using TalnoLor;
using Xunit;

// The editor's windows need WPF, which Mono lacks; these tests start behind the WPF calls, at the
// view models the windows and tools hand their input to.
public class SymbolEditorTests
{
    static SymbolData.ShapeData PathShape(params SymbolData.CommandData[] commands)
    {
        var shape = new SymbolData.ShapeData { StrokeColor = 0xFF112233, FillColor = 0xFF445566 };
        shape.commandData.AddRange(commands);
        return shape;
    }

    static SymbolData.CommandData Cmd(SymbolData.Command command, params double[] p)
    {
        var c = new SymbolData.CommandData { command = command };
        c.parameters.AddRange(p);
        return c;
    }

    static ViewModelSymbol Symbol(params SymbolData.ShapeData[] shapes)
    {
        var data = new SymbolData { Width = 200, Height = 100 };
        data.PathList.AddRange(shapes);
        return new ViewModelSymbol(SymbolData.FromString(data.ToString()));
    }

    static SymbolData.ShapeData Box(SymbolData.SymbolShape kind, double left, double top, double w, double h)
    {
        return new SymbolData.ShapeData { Shape = kind, Left = left, Top = top, Width = w, Height = h };
    }

    [Fact]
    public void Open_LoadsSymbolXmlIntoViewModel_AndEditsSaveBack()
    {
        ViewModelSymbol symbol = Symbol(PathShape(Cmd(SymbolData.Command.commandMove, 1, 2), Cmd(SymbolData.Command.commandEllipticalArc, 5, 5, 0, 0, 1, 11, 2)),
                                        Box(SymbolData.SymbolShape.shapeEllipse, 10, 20, 30, 40));
        Assert.Equal(200, symbol.CanvasWidth);
        Assert.Equal(2, symbol.PathList.Count);
        ViewModelShape path = symbol.PathList[0];
        Assert.True(path.IsPathShape);
        Assert.Equal(SymbolData.Command.ARC, path.CommandList[1].Command);
        Assert.Equal(11, path.CommandList[1].Param5);
        Assert.Equal(0x22, path.StrokeGreen);

        path.CommandList[1].Param6 = 7;
        symbol.PathList.RemoveAt(1);
        SymbolData saved = SymbolData.FromString(symbol.ToString());
        Assert.Single(saved.PathList);
        Assert.Equal(7, saved.PathList[0].commandData[1].parameters[6]);
    }

    [Fact]
    public void Draw_NewShapesHoldTheirPathCommands()
    {
        ViewModelSymbol symbol = Symbol();
        var pts = new List<Point> { new Point(0, 0), new Point(10, 0), new Point(10, 10) };

        ViewModelShape line = symbol.NewPolyline(pts, 1, 2);
        Assert.Equal(new[] { SymbolData.Command.MOVE, SymbolData.Command.LINE, SymbolData.Command.LINE }, line.CommandList.Select(c => c.Command).ToArray());
        Assert.Equal(10, line.CommandList[2].Param1);

        ViewModelShape arc = symbol.NewArc(0, 180, 1, 2);
        Assert.Equal(SymbolData.Command.MOVE, arc.CommandList[0].Command);
        Assert.Equal(125, arc.CommandList[0].Param0, 6);
        Assert.Equal(SymbolData.Command.ARC, arc.CommandList[1].Command);
        Assert.Equal(75, arc.CommandList[1].Param5, 6);
        Assert.Equal(1, arc.CommandList[1].Param4);

        ViewModelShape rect = symbol.NewBox(SymbolData.SymbolShape.shapeRectangle, 0xFF000000, 0xFFFF0000, true);
        Assert.Equal(new Rect(50, 25, 100, 50), rect.Bounds);
        Assert.True(rect.Fill);
    }

    [Fact]
    public void Draw_BezierGroupsClickedPointsIntoCurves()
    {
        ViewModelSymbol symbol = Symbol();
        var pts = new List<Point>();
        for (int i = 0; i < 6; i++) pts.Add(new Point(i, i * 2));
        ViewModelShape curve = symbol.NewBezier(pts, 1, 2);
        Assert.Equal(new[] { SymbolData.Command.MOVE, SymbolData.Command.CURVE, SymbolData.Command.QCURVE }, curve.CommandList.Select(c => c.Command).ToArray());
        Assert.Equal(new double[] { 4, 8, 5, 10 }, curve.m_data.commandData[2].parameters);

        pts.RemoveAt(5);
        Assert.Equal(SymbolData.Command.LINE, symbol.NewBezier(pts, 1, 2).CommandList[2].Command);
    }

    [Fact]
    public void Transform_MoveRotateFlipAndZOrderChangeGeometry()
    {
        ViewModelSymbol symbol = Symbol(PathShape(Cmd(SymbolData.Command.commandMove, 0, 0), Cmd(SymbolData.Command.commandHorz, 10),
                                                  Cmd(SymbolData.Command.commandEllipticalArc, 5, 5, 0, 0, 1, 10, 10)),
                                        Box(SymbolData.SymbolShape.shapeRectangle, 10, 20, 40, 20));
        ViewModelShape path = symbol.PathList[0], box = symbol.PathList[1];

        path.MoveBy(3, 4);
        Assert.Equal(SymbolData.Command.HLINE, path.CommandList[1].Command);
        Assert.Equal(13, path.CommandList[1].Param0);
        Assert.Equal(new double[] { 5, 5, 0, 0, 1, 13, 14 }, path.m_data.commandData[2].parameters);

        path.HFlip();
        Assert.Equal(13, path.CommandList[0].Param0);
        Assert.Equal(3, path.CommandList[1].Param0);
        Assert.Equal(0, path.CommandList[2].Param4);

        path.Rotate((float)(Math.PI / 2));
        Assert.Equal(SymbolData.Command.LINE, path.CommandList[1].Command);

        box.Rotate((float)(Math.PI / 2));
        Rect turned = box.Bounds;
        Assert.Equal(new[] { 20.0, 10, 20, 40 }, new[] { turned.X, turned.Y, turned.Width, turned.Height }.Select(v => Math.Round(v, 4)).ToArray());

        box.BringBack();
        Assert.Equal(0, box.Id);
        Assert.True(path.IsLastShape);
        box.BringForward();
        Assert.Equal(1, box.Id);
    }

    [Fact]
    public void Transform_ResizeDialogValuesScaleTheSymbol()
    {
        ViewModelSymbol symbol = Symbol(Box(SymbolData.SymbolShape.shapeEllipse, 10, 10, 20, 20));
        var resize = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight) { MaintainAspectRatio = true };
        resize.NewWidth = 100;
        Assert.Equal(50, resize.NewHeight);
        Assert.Equal(50, resize.PercentH);

        symbol.Resize(resize, true);
        Assert.Equal(100, symbol.CanvasWidth);
        Assert.Equal(new Rect(5, 5, 10, 10), symbol.PathList[0].Bounds);

        resize = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight) { ByPixel = false, PercentW = 200 };
        symbol.Resize(resize, false);
        Assert.Equal(200, symbol.CanvasWidth);
        Assert.Equal(50, symbol.CanvasHeight);
        Assert.Equal(new Rect(5, 5, 10, 10), symbol.PathList[0].Bounds);
    }

    [Fact]
    public void Style_ColourChannelsPenAndFillSetTheShape()
    {
        ViewModelSymbol symbol = Symbol(PathShape(Cmd(SymbolData.Command.commandMove, 0, 0)));
        ViewModelShape shape = symbol.PathList[0];
        shape.StrokeRed = 0xAA;
        shape.FillBlue = 0x01;
        shape.Fill = !shape.Fill;
        symbol.PenSize(2.5f);

        SymbolData.ShapeData saved = SymbolData.FromString(symbol.ToString()).PathList[0];
        Assert.Equal(0xFFAA2233u, saved.StrokeColor);
        Assert.Equal(0xFF445501u, saved.FillColor);
        Assert.True(saved.Fill);
        Assert.Equal(2.5, saved.StrokeThickness);
    }

    [Fact]
    public void UndoRedo_RestoresMovesDeletesAndOrder()
    {
        ViewModelSymbol symbol = Symbol(Box(SymbolData.SymbolShape.shapeRectangle, 0, 0, 5, 5),
                                        Box(SymbolData.SymbolShape.shapeEllipse, 1, 1, 5, 5),
                                        Box(SymbolData.SymbolShape.shapeRectangle, 2, 2, 5, 5));
        ViewModelShape first = symbol.PathList[0];
        var move = new SymbolUndoRedo.UndoEntry();
        move.AddMoveAction(first, 10, 20);
        first.MoveBy(10, 20);
        symbol.UndoRedoEntries.NewUndoEntry(move);

        symbol.Delete(new List<ViewModelShape> { symbol.PathList[0], symbol.PathList[2] });
        Assert.Single(symbol.PathList);

        symbol.Undo();
        Assert.Equal(new[] { 10.0, 1, 2 }, new List<ViewModelShape>(symbol.PathList).ConvertAll(s => s.Left));
        symbol.Undo();
        Assert.Equal(0, symbol.PathList[0].Left);
        symbol.Redo();
        Assert.Equal(20, symbol.PathList[0].Top);
        symbol.Redo();
        Assert.Single(symbol.PathList);
        Assert.Equal(SymbolData.SymbolShape.Circle, symbol.PathList[0].Shape);
    }

    [Fact]
    public void UndoRedo_NewEditAfterUndo_DropsTheOldRedo()
    {
        ViewModelSymbol symbol = Symbol(Box(SymbolData.SymbolShape.shapeRectangle, 0, 0, 5, 5),
                                        Box(SymbolData.SymbolShape.shapeEllipse, 1, 1, 5, 5));
        ViewModelShape first = symbol.PathList[0];
        var move = new SymbolUndoRedo.UndoEntry();
        move.AddMoveAction(first, 10, 20);
        first.MoveBy(10, 20);
        symbol.UndoRedoEntries.NewUndoEntry(move);
        symbol.Undo();

        symbol.Delete(new List<ViewModelShape> { first });
        symbol.Redo();
        Assert.Equal(1, symbol.PathList[0].Left);
    }

    [Fact]
    public void Clipboard_PasteAddsCopiesAsOneUndoStep()
    {
        ViewModelSymbol symbol = Symbol(Box(SymbolData.SymbolShape.shapeRectangle, 3, 4, 5, 6));
        string text = ViewModelSymbol.ClipboardText(new List<ViewModelShape> { symbol.PathList[0] });
        Assert.True(symbol.AddFromText(text));
        Assert.Equal(2, symbol.PathList.Count);
        symbol.PathList[1].MoveBy(1, 1);
        Assert.Equal(3, symbol.PathList[0].Left);

        symbol.Undo();
        Assert.Single(symbol.PathList);
        Assert.False(symbol.AddFromText("not xml"));
    }

    [Fact]
    public void Inspect_ComponentFileAndCommandParams()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<?xml version=\"1.0\"?><component name=\"Breaker\"><imagesource name=\"breaker.png\"/><extent w=\"2\" h=\"1\"/><pin x=\"0\" y=\"0.5\"/><pin x=\"1\" y=\"0.5\"/></component>");
        var element = new ViewModelElement(file);
        File.Delete(file);
        Assert.Equal("Breaker", element.Name);
        Assert.Equal("breaker.png", element.FileName);
        Assert.Equal(200, element.Width);
        Assert.Equal(new Point(200, 50), element.Pin1);

        ViewModelSymbol symbol = Symbol(PathShape(Cmd(SymbolData.Command.commandMove, 1, 2)));
        ViewModelCommand command = symbol.PathList[0].CommandList[0];
        Assert.Equal(0, command.Param6);
        command.Param4 = 9;
        Assert.Equal(new double[] { 1, 2, 0, 0, 9 }, symbol.PathList[0].m_data.commandData[0].parameters);
    }

    [Fact]
    public void Inspect_PinsReadAlikeUnderACommaCulture()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<component><extent w=\"2\" h=\"1\"/><pin x=\"0.25\" y=\"0.5\"/></component>");
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        try
        {
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            Assert.Equal(new Point(50, 50), new ViewModelElement(file).Pin0);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
            File.Delete(file);
        }
    }
}
