/*
 * Shows one symbol's shapes as WPF elements on a canvas and lets the user select and edit them.
 * The canvas is rebuilt from the view model's PathList on every PropertyChanged of the symbol,
 * unless updates are frozen. Each drawn shape is wrapped in a ControlElement whose handles become
 * canvas children only while that shape is selected. Mouse events from shapes and canvas all go to
 * the current tool object, and key and menu commands turn the selection into view-model shapes for
 * SymbolManipulator or the symbol. Undo and Redo freeze updates around the model change so that
 * one rebuild follows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using ObmeTro;

namespace TalnoLor
{
	public partial class ControlSymbolEdit : UserControl
	{
		/// <summary>
		/// Keyed by the WPF element each wrapper renders. Hidden shapes are registered too,
		/// although their elements never go on the canvas.
		/// </summary>
		internal Dictionary<UIElement, ControlElement> Elements
		{
			get
			{
				return m_elements;
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so callers that change it skip the handle add
		/// and remove done by Select and DeSelectAll.
		/// </summary>
		internal List<ControlElement> Selected
		{
			get
			{
				return m_selected;
			}
		}

		private Dictionary<UIElement, ControlElement> m_elements = new Dictionary<UIElement, ControlElement>();
		private List<ControlElement> m_selected = new List<ControlElement>();

		/// <summary>
		/// Dereferenced by the resize, move, rotate, flip, pen-size, fill and colour commands, so
		/// it must be assigned before any of them runs.
		/// </summary>
		public MainWindow m_mainWindow;

		/// <summary>
		/// While true, OnPropertiesChanged skips rebuilds. ResumeUpdate clears it and then rebuilds
		/// once.
		/// </summary>
		private bool m_freezUpdate;

		/// <summary>
		/// Reset whenever the selection is cleared or the canvas is rebuilt, because the handle it
		/// refers to is no longer shown after either.
		/// </summary>
		public ControlHandle m_movingHandle;
		public Point m_mouseDown;
		/// <summary>
		/// Gets every mouse event from shapes and canvas. It starts as the pointer tool.
		/// </summary>
		private Tool m_selectedTool;

		public ControlSymbolEdit()
		{
			InitializeComponent();
			m_selectedTool = new ToolPointer(this);
		}

		internal void SetDataContext(ViewModelSymbol symbol)
		{
			DataContext = symbol;
			// Subscribes before the first build so that later changes to the symbol rebuild the
			// canvas.
			symbol.PropertyChanged += OnPropertiesChanged;
			ReloadSymbol(symbol);
		}

		/// <summary>
		/// Rebuilds everything from scratch. The old wrappers are thrown away, so selection is
		/// carried over by view-model identity: if A and C were selected and PathList now holds A
		/// and B, only A is selected again.
		/// </summary>
		internal void ReloadSymbol(ViewModelSymbol symbol)
		{
			if (symbol == null)
				return;

			theCanvas.Height = symbol.CanvasHeight;
			theCanvas.Width = symbol.CanvasWidth;
			// Clearing the children also removes the handle visuals, so the selection list is
			// emptied directly here rather than through DeSelectAll.
			theCanvas.Children.Clear();
			m_elements.Clear();

			var toRestore = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				toRestore.Add(ce.m_vm);
			}
			m_selected.Clear();
			m_movingHandle = null;

			foreach (var path in symbol.PathList)
			{
				CreateShape(path);

				// Select runs after CreateShape so that the new wrapper is already in m_elements.
				// A path that produced no element stays unselected.
				if (toRestore.Contains(path))
					Select(path);
			}
		}

		internal void OnShapeSelected(ViewModelShape selected)
		{
			// Replaces the whole selection with this one shape.
			DeSelectAll();
			this.Select(selected);
		}

		public void FreezeUpdate()
		{
			m_freezUpdate = true;
		}

		public void ResumeUpdate()
		{
			m_freezUpdate = false;
			ReloadSymbol((ViewModelSymbol) DataContext);
		}

		#region Select Tool Selection handling
		/// <summary>
		/// Rubber-band selection built from the rectangle's canvas position and size. A shape joins
		/// when any of its handle centres lies inside the bounds. The existing selection is kept
		/// and added to.
		/// </summary>
		public void SelectInRange(Rectangle rectangle)
		{
			var left = Canvas.GetLeft(rectangle);
			var top = Canvas.GetTop(rectangle);
			var upperLeft = new Point(left, top);

			var size = new Size(rectangle.Width, rectangle.Height);
			var bound = new Rect(upperLeft, size);

			// Just check the handles of each control
			// For a signel line, each end will be a handle
			// For a rectangle or ellipse, each corner will be a handle
			// An Arc or bezier curve will have 3 handles

			foreach (var element in m_elements)
			{
				// Hidden shapes still have handles and entries in m_elements, so they can be
				// caught here even though no handle is drawn.
				foreach (var handle in element.Value.m_handles)
				{
					if (bound.Contains(handle.m_center))
					{
						Select(element.Value);
						// One handle inside is enough, so the element's other handles are not
						// checked.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Linear search by reference over all wrappers. If nothing matches, ce stays null and the
		/// overload below does nothing.
		/// </summary>
		public void Select(ViewModelShape select)
		{
			ControlElement ce = null;
			foreach (var element in m_elements)
			{
				if (element.Value.m_vm == select)
				{
					ce = element.Value;
					break;
				}
			}
			Select(ce);
		}

		/// <summary>
		/// Adds a wrapper to the selection and shows its handles. A wrapper already selected is
		/// ignored, so it cannot be listed twice.
		/// </summary>
		public void Select(ControlElement ce)
		{
			if (ce == null)
				return;

			if (m_selected.Contains(ce))
				return;
			m_selected.Add(ce);

			// Hidden shapes join m_selected, so commands still act on them, but no handles appear.
			if (ce.m_vm.Visibility)
			{
				// only for visible shapes
				foreach (var h in ce.m_handles)
				{
					// A handle already on the canvas is not added again. WPF rejects adding an
					// element that already has a parent.
					if (theCanvas.Children.IndexOf(h.m_handle) < 0)
						theCanvas.Children.Add(h.m_handle);
					// The position is refreshed on every select, so handles follow shapes that
					// moved since they were last shown.
					Canvas.SetLeft(h.m_handle, h.Left);
					Canvas.SetTop(h.m_handle, h.Top);
				}
			}
		}

		public void DeSelectAll()
		{
			foreach (var ce in m_selected)
			{
				foreach (var e in ce.m_handles)
				{
					theCanvas.Children.Remove(e.m_handle);
				}
			}
			m_selected.Clear();
			m_movingHandle = null;
		}

		#endregion

		/// <summary>
		/// Any property change of the symbol, whatever its name, causes a full rebuild. The sender
		/// is cast to the symbol.
		/// </summary>
		private void OnPropertiesChanged(object sender, PropertyChangedEventArgs e)
		{
			if (m_freezUpdate)
				return;

			ReloadSymbol((ViewModelSymbol)sender);
		}
		/// <summary>
		/// Builds the element for one shape and registers it. Path coordinates are absolute inside
		/// the geometry, so a path stays at canvas 0,0. Rectangles, ellipses and images carry only
		/// a size and are placed at Left and Top. Shape values not listed here produce nothing.
		/// </summary>
		private void CreateShape(ViewModelShape shape)
		{
			ControlElement element = null;
			var left = 0.0;
			var top = 0.0;

			switch (shape.Shape)
			{
				case SymbolData.SymbolShape.BZPath:
					element = CreatePath(shape);
					break;
				case SymbolData.SymbolShape.BZRectangle:
					element = CreateRectangle(shape);
					left = shape.Left;
					top = shape.Top;
					break;
				case SymbolData.SymbolShape.BZEllipse:
					element = CreateEllipse(shape);
					left = shape.Left;
					top = shape.Top;
					break;
				case SymbolData.SymbolShape.BZImage:
					element = CreateImage(shape);
					left = shape.Left;
					top = shape.Top;
					break;
			}

			if (element != null)
			{
				// Hidden shapes get no mouse handlers and no canvas entry, but are still
				// registered below so that selection lookups find them.
				if (element.m_vm.Visibility)
				{
					element.m_element.MouseDown += MouseDownHandler;
					element.m_element.MouseUp += MouseUpHandler;
					element.m_element.MouseMove += MouseMoveHandler;

					theCanvas.Children.Add(element.m_element);
					Canvas.SetLeft(element.m_element, left);
					Canvas.SetTop(element.m_element, top);
				}
				m_elements.Add(element.m_element, element);
			}
		}

		/// <summary>
		/// Shape and canvas mouse events all go to whichever tool is current at the moment of the
		/// event.
		/// </summary>
		private void MouseDownHandler(object sender, MouseButtonEventArgs args)
		{
			m_selectedTool.MouseDownHandler(sender, args);
		}

		private void MouseUpHandler(object sender, MouseButtonEventArgs args)
		{
			m_selectedTool.MouseUpHandler(sender, args);
		}

		private void MouseMoveHandler(object sender, MouseEventArgs args)
		{
			m_selectedTool.MouseMoveHandler(sender, args);
		}

		public bool IsPointerToolSelected()
		{
			return m_selectedTool is ToolPointer;
		}

		#region New shapes

		/// <summary>
		/// Builds a single PathFigure by walking the commands. It tracks pos, the figure start, and
		/// last, the current point. One handle is added per end point, and curves add one per
		/// control point with an index.
		/// </summary>
		private ControlElement CreatePath(ViewModelShape shape)
		{
			var element = new ControlElement(shape, this);
			var pos = new Point();
			var last = new Point();
			var haveStart = false;

			var pFig = new PathFigure();

			foreach (var command in shape.CommandList)
			{
				switch (command.Command)
				{
					case SymbolData.Command.MOVE:
						// Only the first MOVE counts. Later MOVEs are ignored, so the result is
						// always one figure.
						if (haveStart == false)
						{
							pos.X = command.Param0;
							pos.Y = command.Param1;
							haveStart = true;
							last = pos;
							element.AddControlHandle(last.X, last.Y, null, command);
							pFig.StartPoint = pos;
						}
						break;
					case SymbolData.Command.LINE:
						// If drawing starts without a MOVE, pos is still (0,0), and both the start
						// point and the figure's StartPoint default to the origin.
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						var next = new Point(command.Param0, command.Param1);
						// The segment is stroked only when the pen is non-zero.
						var pSeg = new LineSegment(next, shape.StrokeThickness != 0);
						pSeg.IsSmoothJoin = true;
						pFig.Segments.Add(pSeg);
						last = next;
						element.AddControlHandle(last.X, last.Y, pSeg, command);
						break;
					case SymbolData.Command.HLINE:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// Keeps the current Y and takes the new X from Param0. For example, last
						// (10,20) with HLINE 50 gives (50,20).
						var nextX = new Point(command.Param0, last.Y);
						var pSegX = new LineSegment(nextX, shape.StrokeThickness != 0);
						pSegX.IsSmoothJoin = true;
						pFig.Segments.Add(pSegX);
						last = nextX;
						element.AddControlHandle(last.X, last.Y, pSegX, command);
						break;
					case SymbolData.Command.VLINE:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// Keeps the current X and takes the new Y from Param0. For example, last
						// (10,20) with VLINE 5 gives (10,5).
						var nextY = new Point(last.X, command.Param0);
						var pSegY = new LineSegment(nextY, shape.StrokeThickness != 0);
						pSegY.IsSmoothJoin = true;
						pFig.Segments.Add(pSegY);
						last = nextY;
						element.AddControlHandle(last.X, last.Y, pSegY, command);
						break;
					case SymbolData.Command.CURVE:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// Cubic curve: two control points, then the end point. last ends on p2CV,
						// so the next segment starts from the curve's end. Handle indices 0 to 2
						// tell the control points apart.
						var p0CV = new Point(command.Param0, command.Param1);
						var p1CV = new Point(command.Param2, command.Param3);
						var p2CV = new Point(command.Param4, command.Param5);
						var pSegCV = new BezierSegment(p0CV, p1CV, p2CV, shape.StrokeThickness != 0);
						pSegCV.IsSmoothJoin = true;
						pFig.Segments.Add(pSegCV);
						last = p0CV;
						element.AddControlHandle(last.X, last.Y, pSegCV, command, 0);
						last = p1CV;
						element.AddControlHandle(last.X, last.Y, pSegCV, command, 1);
						last = p2CV;
						element.AddControlHandle(last.X, last.Y, pSegCV, command, 2);
						break;

					case SymbolData.Command.OLDBEZIER:
					case SymbolData.Command.QCURVE:
					case SymbolData.Command.IBEZIER:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// These three commands all become a quadratic curve made of a control
						// point and an end point. Only Param0 to Param3 are read.
						var p0QB = new Point(command.Param0, command.Param1);
						var p1QB = new Point(command.Param2, command.Param3);
						var pSegQB = new QuadraticBezierSegment(p0QB, p1QB, shape.StrokeThickness != 0);
						pSegQB.IsSmoothJoin = true;
						pFig.Segments.Add(pSegQB);
						last = p0QB;
						element.AddControlHandle(last.X, last.Y, pSegQB, command, 0);
						last = p1QB;
						element.AddControlHandle(last.X, last.Y, pSegQB, command, 1);
						break;
					case SymbolData.Command.ARC:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// ARC parameters: Param0/1 radii, Param2 rotation angle, Param3 equal to 1
						// selects the large arc, Param4 equal to 1 selects clockwise, Param5/6 end point.
						var nextA = new Point(command.Param5, command.Param6);
						var angle = command.Param4 == 1 ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
						var pSegA = new ArcSegment(nextA, new Size(command.Param0, command.Param1), command.Param2, command.Param3 == 1, angle, shape.StrokeThickness != 0);

						pSegA.IsSmoothJoin = true;
						pFig.Segments.Add(pSegA);

						last = nextA;
						element.AddControlHandle(last.X, last.Y, pSegA, command);
						break;
					case SymbolData.Command.CLOSEF:
						if (haveStart == false)
						{
							haveStart = true;
							last = pos;
						}
						// Adds a line back to the start only when the current point differs from
						// it. For example, a start of (0,0) and last of (10,0) adds a line to
						// (0,0). IsClosed is then set either way.
						if (last.X != pos.X || last.Y != pos.Y)
						{
							var pSegC = new LineSegment(pos, shape.StrokeThickness != 0);
							pSegC.IsSmoothJoin = true;
							pFig.Segments.Add(pSegC);
							last = pos;
							// Handle close not needed
						}
						pFig.IsClosed = true;
						break;
				}
			}

			// A command list that never set haveStart, such as an empty one, yields null, and
			// CreateShape skips the shape.
			if (haveStart)
			{
				// At least 1 point draw the shape
				var pGeo = new PathGeometry();
				pGeo.Figures.Add(pFig);

				var path = new System.Windows.Shapes.Path();
				path.Stroke = shape.StrokeBrush;
				// A Transparent fill rather than no brush keeps the interior hit-testable, so
				// clicks inside an unfilled shape still reach the mouse handlers.
				path.Fill = shape.Fill ? shape.FillBrush : Brushes.Transparent;
				path.StrokeThickness = shape.StrokeThickness;

				path.Data = pGeo;
				element.m_element = path;
				return element;
			}
			return null;
		}

		/// <summary>
		/// Handles sit on the bounding-box corners in this order: top-left 0, bottom-left 1,
		/// top-right 2, bottom-right 3. For Left 10, Top 20, Width 30 and Height 40 they are
		/// (10,20), (10,60), (40,20) and (40,60).
		/// </summary>
		private ControlElement CreateRectangle(ViewModelShape shape)
		{
			var element = new ControlElement(shape, this);
			var rect = new System.Windows.Shapes.Rectangle();
			rect.Width = shape.Width;
			rect.Height = shape.Height;
			rect.Fill = shape.Fill ? shape.FillBrush : Brushes.Transparent;
			rect.Stroke = shape.StrokeBrush;
			rect.StrokeThickness = shape.StrokeThickness;
			element.m_element = rect;

			element.AddControlHandle(shape.Left, shape.Top, null, null, 0);
			element.AddControlHandle(shape.Left, shape.Top + shape.Height, null, null, 1);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top, null, null, 2);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top + shape.Height, null, null, 3);

			return element;
		}

		/// <summary>
		/// Uses the same corner handles and indices as rectangles, taken from the ellipse's
		/// bounding box.
		/// </summary>
		private ControlElement CreateEllipse(ViewModelShape shape)
		{
			var element = new ControlElement(shape, this);
			var rect = new System.Windows.Shapes.Ellipse();
			rect.Width = shape.Width;
			rect.Height = shape.Height;
			rect.Fill = shape.Fill ? shape.FillBrush : Brushes.Transparent;
			rect.Stroke = shape.StrokeBrush;
			rect.StrokeThickness = shape.StrokeThickness;
			element.m_element = rect;

			element.AddControlHandle(shape.Left, shape.Top, null, null, 0);
			element.AddControlHandle(shape.Left, shape.Top + shape.Height, null, null, 1);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top, null, null, 2);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top + shape.Height, null, null, 3);

			return element;
		}

		private ControlElement CreateImage(ViewModelShape shape)
		{
			var element = new ControlElement(shape, this);
			var image = new Image();
			image.Width = shape.Width;
			image.Height = shape.Height;

			BitmapImage bitmapImage = new BitmapImage();
			bitmapImage.BeginInit();
			// new Uri(string) throws for a relative or malformed string, so ImageSource must be an
			// absolute URI.
			bitmapImage.UriSource = new Uri(shape.ImageSource);
			bitmapImage.EndInit();
			image.Source = bitmapImage;
			element.m_element = image;

			// Corner handles in the same order as rectangles.
			element.AddControlHandle(shape.Left, shape.Top, null, null, 0);
			element.AddControlHandle(shape.Left, shape.Top + shape.Height, null, null, 1);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top, null, null, 2);
			element.AddControlHandle(shape.Left + shape.Width, shape.Top + shape.Height, null, null, 3);

			return element;
		}

		#endregion
		/// <summary>
		/// Only the view model changes here. The canvas shows the new shape once a rebuild runs,
		/// and PropertyChanged on the symbol triggers it.
		/// </summary>
		internal void Command_Polyline(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewPolyline(stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Rectangle(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewRectangle(stroke, fill, doFill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Ellipse(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewEllipse(stroke, fill, doFill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Bezier(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewBezier(stroke, fill);

			symbol.PathList.Add(shape);
		}

		/// <summary>
		/// The Command_Arc methods differ only in the angle pair they pass to NewArc.
		/// </summary>
		internal void Command_Arc_000_180(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(0, 180, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_090_270(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(90, 270, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_180_360(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(180, 360, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_270_450(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(270, 450, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_000_090(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(0, 90, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_090_180(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(90, 180, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_180_270(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(180, 270, stroke, fill);

			symbol.PathList.Add(shape);
		}

		internal void Command_Arc_270_360(SolidColorBrush stroke, SolidColorBrush fill)
		{
			var symbol = DataContext as ViewModelSymbol;
			var shape = symbol.NewArc(270, 360, stroke, fill);

			symbol.PathList.Add(shape);
		}

		#region Event Handlers

		private void theCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			MouseMoveHandler(sender, e);
		}

		private void theCanvas_MouseUp(object sender, MouseButtonEventArgs e)
		{
			MouseUpHandler(sender, e);
		}

		private void theCanvas_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Every press that reaches the canvas clears the selection before the tool handles it.
			DeSelectAll();
			MouseDownHandler(sender, e);
		}

		/// <summary>
		/// Draws the background behind the canvas. Rulers sit in an 8-unit margin along the top and
		/// left, and the canvas area is drawn offset by that margin.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			var viewModel = DataContext;
			var max = ViewModelSymbol.MaxWidth;
			var pen = new Pen(Brushes.Black, 0.5);

			// Draw top ruler
            int x;
			// Ticks every 50 units up to MaxWidth, and that one limit is used for both rulers.
			// Multiples of 100 run the full margin from 0 to 8, and others run from 4 to 8. For
			// example, x=150 draws (158,4) to (158,8), and x=200 draws (208,0) to (208,8).
			for (x= 50; x < max; x += 50)
			{
				Point pt1, pt2;

				if ((x % 100) != 0)
				{
					pt1 = new Point(8 + x, 4);
				}
				else
				{
					pt1 = new Point(8 + x, 0);
				}

				pt2 = new Point(8 + x, 8);
				drawingContext.DrawLine(pen, pt1, pt2);
			}

			// Draw left side ruler
			int y;
			for (y = 50; y < max; y += 50)
			{
				Point pt1, pt2;

				if ((y % 100) != 0)
				{
					pt1 = new Point(4, 8 + y);
				}
				else
				{
					pt1 = new Point(0, 8 + y);
				}

				pt2 = new Point(8, 8 + y);
				drawingContext.DrawLine(pen, pt1, pt2);
			}

			// The white page matches the canvas's rendered size, not MaxWidth.
			var rect = new Rect(8, 8, theCanvas.ActualWidth, theCanvas.ActualHeight);
			drawingContext.DrawRectangle(Brushes.White, pen, rect);

			// Draws a 1-unit dot at every 50-unit grid crossing inside the canvas, shifted by the
			// same 8-unit margin.
			for (x = 50; x < theCanvas.ActualWidth; x += 50)
			{
				for (y = 50; y < theCanvas.ActualHeight; y += 50)
				{
					var pt1 = new Point(8 + x, 8 + y);
					var pt2 = new Point(pt1.X + 1, pt1.Y + 1);
					drawingContext.DrawLine(pen, pt1, pt2);
				}
			}
		}

		#endregion
		#region Hot key handling
		/// <summary>
		/// Returns true when the key was consumed. Arrow keys nudge the selection by one unit, with
		/// Down meaning positive y.
		/// </summary>
		public bool HandleKeyDown(KeyEventArgs e)
		{
			var key = e.Key;

			switch (key)
			{
				case Key.Left:
					return HandleKeyDownArrow(-1, 0);
				case Key.Right:
					return HandleKeyDownArrow(1, 0);
				case Key.Down:
					return HandleKeyDownArrow(0, 1);
				case Key.Up:
					return HandleKeyDownArrow(0, -1);
				case Key.Escape:
					return HandleKeyDownEscape();
				case Key.Delete:
					return HandleKeyDownDelete();
			}
			return false;
		}

		private bool HandleKeyDownArrow(int dx, int dy)
		{
			// With nothing selected the key is reported as unhandled, so it can be used elsewhere.
			if (m_selected.Count == 0)
				return false;

			var delta = new Point(dx, dy);
			SymbolManipulator.MoveBy(m_selected, delta, this);

			return true;
		}

		public void SelectAllShapes()
		{
			// Selects every registered shape, hidden ones included, after clearing the current
			// selection.
			this.DeSelectAll();

			foreach (var ce in m_elements)
			{
				Select(ce.Value);
			}
		}

		public bool CopyToClipboard()
		{
			// The clipboard gets the view-model shapes, in the order they were selected.
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}
			return (ViewModelSymbol.CopyToClipboard(selected));
		}

		public bool PasteFromClipboard()
		{
			var symbol = DataContext as ViewModelSymbol;
			return symbol.AddFromClipboard();
		}

		public void Undo()
		{
			var symbol = DataContext as ViewModelSymbol;

			// Freezing stops each change notification raised during Undo from rebuilding the
			// canvas. ResumeUpdate then rebuilds once and reselects shapes whose view-model
			// objects are still in PathList.
			FreezeUpdate();
			symbol.Undo();
			ResumeUpdate();
		}

		public void Redo()
		{
			var symbol = DataContext as ViewModelSymbol;

			// Same freeze and resume pairing as Undo, for the same reason.
			FreezeUpdate();
			symbol.Redo();
			ResumeUpdate();
		}

		public bool DeleteSelectedShapes()
		{
			if (m_selected.Count == 0)
				return false;

			// The view models are collected first, because DeSelectAll empties m_selected.
			var list = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				list.Add(ce.m_vm);
			}
			DeSelectAll();
			var symbol = DataContext as ViewModelSymbol;
			symbol.Delete(list);
			return true;
		}

		private bool HandleKeyDownDelete()
		{
			return DeleteSelectedShapes();
		}

		private bool HandleKeyDownEscape()
		{
			return m_selectedTool.Escape();
		}
		#endregion

		public void ResizeSelectedShapes()
		{
			// Each selection command below turns the wrappers into their view models in selection
			// order before handing them to SymbolManipulator.
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.Resize(selected, symbolVM, m_mainWindow);
		}

		public void MoveSelectedShapes()
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			// Passes this window's edit control rather than this, so m_mainWindow must be set.
			SymbolManipulator.Move(selected, symbolVM, m_mainWindow.controlSymbolEdit);
		}

		public void RotateSelectedShapes(float radian)
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.Rotate(selected, radian, m_mainWindow.controlSymbolEdit);
		}

		public void VFlipSelectedShapes()
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.VFlip(selected, m_mainWindow.controlSymbolEdit);
		}

		public void HFlipSelectedShapes()
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.HFlip(selected, m_mainWindow.controlSymbolEdit);
		}

		public void AdjustPenSizeSelectedShapes()
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.AdjustPenSize(selected, symbolVM, m_mainWindow);
		}

		public void ToggleFillSelectedShapes()
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.ToggleFill(selected, m_mainWindow);
		}

		public void ApplyStrokeColorToSelectedShapes(SolidColorBrush brush)
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.ApplyStrokeColor(brush, selected, m_mainWindow);
		}

		public void ApplyFillColorToSelectedShapes(SolidColorBrush brush, bool fill)
		{
			var symbolVM = DataContext as ViewModelSymbol;
			var selected = new List<ViewModelShape>();
			foreach (var ce in m_selected)
			{
				selected.Add(ce.m_vm);
			}

			SymbolManipulator.ApplyFillColor(brush, fill, selected, m_mainWindow);
		}

		#region Tools
		/// <summary>
		/// Switching tools replaces the tool object, so any drawing in progress with the old tool
		/// is dropped. The pointer uses the arrow cursor and drawing tools use a cross.
		/// </summary>
		public void SelectToolPointer()
		{
			Cursor = Cursors.Arrow;
			m_selectedTool = new ToolPointer(this);
		}

		private Point GetConnectingPoint()
		{
			// Always (0,0). The polyline, bezier and arc tools all receive this point.
			var point = new Point(0, 0);
			return point;
		}

		public void SelectToolPolyline()
		{
			Cursor = Cursors.Cross;
			m_selectedTool = new ToolPolyline(this, GetConnectingPoint());
		}

		public void SelectToolRectangle()
		{
			Cursor = Cursors.Cross;
			m_selectedTool = new ToolRectangle(this);
		}

		public void SelectToolEllipse()
		{
			Cursor = Cursors.Cross;
			m_selectedTool = new ToolEllipse(this);
		}

		public void SelectToolBezier()
		{
			Cursor = Cursors.Cross;
			m_selectedTool = new ToolBezier(this, GetConnectingPoint());
		}

		public void SelectToolArc()
		{
			Cursor = Cursors.Cross;
			m_selectedTool = new ToolArc(this, GetConnectingPoint());
		}

		#endregion

		public void BringSelectedShapeFront()
		{
			// Z-order changes apply only when exactly one shape is selected. With none or several,
			// nothing happens.
			if (m_selected.Count != 1)
				return;

			SymbolManipulator.BringFront(m_selected[0].m_vm, this);
		}

		public void BringSelectedShapeBack()
		{
			if (m_selected.Count != 1)
				return;

			SymbolManipulator.BringBack(m_selected[0].m_vm, this);
		}

		public void BringSelectedShapeForward()
		{
			if (m_selected.Count != 1)
				return;

			SymbolManipulator.BringForward(m_selected[0].m_vm, this);
		}

		public void BringSelectedShapeBackward()
		{
			if (m_selected.Count != 1)
				return;

			SymbolManipulator.BringBackward(m_selected[0].m_vm, this);
		}

		public void ReplaceBitmap()
		{
			if (m_selected.Count == 0)
				return;

			// With several shapes selected, only the first one added to the selection is used.
			SymbolManipulator.ReplaceBitmap(m_selected[0].m_vm, this);
		}
	}
}
