/*
 * Holds a symbol drawing as a size plus a list of shapes, and converts it to and from XML with
 * XmlSerializer under a SymbolData root. Each shape carries its kind, box geometry, stroke and
 * fill settings, image data and an ordered list of path commands, each command being a Command
 * value with a flat list of numbers. ToString writes the whole tree to a memory stream and returns
 * the text, and FromString reads such text back; both build the serializer with the same root
 * name, which is what lets them round-trip. Static helpers read or replace the 8-bit red, green
 * and blue parts of a packed uint colour.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObmeTro
{
    public class SymbolData
    {
		//Constructor
        public SymbolData()
        {
			Width = 0;
			Height = 0;
            PathList = new List<ShapeData>();
        }

		/// <summary>
		/// Width and Height carry no XML attributes, so XmlSerializer writes them as child
		/// elements, not attributes.
		/// </summary>
		public float Width;
        public float Height;
        public List<ShapeData> PathList;

		/// <summary>
		/// The shift brings bits 16 to 23 down and the byte cast drops everything above them,
		/// including any top byte. For 0x80FF8040 this gives 0xFF, GetGreen gives 0x80 and GetBlue
		/// gives 0x40.
		/// </summary>
		public static byte GetRed(uint color)
		{
			return (byte)((color >> 16));
		}

		public static uint SetRed(uint color, byte red)
		{
			uint redAsUint = (uint)red;
			// The mask clears only the red byte first, so the addition below cannot carry into
			// other channels and acts like a bitwise OR. SetRed(0x80FF8040, 0x12) gives
			// 0x80128040, keeping the top byte.
			color &= 0xFF00FFFF;
			color += redAsUint << 16;

			return color;
		}

		public static byte GetGreen(uint color)
		{
			return (byte)((color >> 8));
		}

		/// <summary>
		/// Same pattern as SetRed, with the green byte at bits 8 to 15 cleared before the new value
		/// is added.
		/// </summary>
		public static uint SetGreen(uint color, byte green)
		{
			uint greenAsUint = (uint)green;
			color &= 0xFFFF00FF;
			color += greenAsUint << 8;

			return color;
		}

		public static byte GetBlue(uint color)
		{
			return (byte)(color);
		}

		/// <summary>
		/// Clears the low byte and adds the new blue value, leaving the upper 24 bits as they were.
		/// </summary>
		public static uint SetBlue(uint color, byte blue)
		{
			uint blueAsUint = (uint)blue;
			color &= 0xFFFFFF00;
			color += blueAsUint;

			return color;
		}

		//Takes in the XML text of a SymbolData and returns the deserialized SymbolData, or null on failure
		public static SymbolData FromString(string xml)
		{
			SymbolData symbolData = null;
			XmlSerializer x = new XmlSerializer(typeof(SymbolData), new XmlRootAttribute("SymbolData"));
			try
			{
				// Any parse error is swallowed here, so callers get null for bad or empty XML
				// rather than an exception.
				// The text is read as text, so the header's encoding is not applied; a byte-order mark
				// that ToString leaves is trimmed first.
				symbolData = (x.Deserialize(new StringReader(xml.TrimStart('\uFEFF'))) as SymbolData);
			}
			catch (Exception)
			{
			}
			return symbolData;
		}

		public override string ToString()
		{
			string xmlData = "";
			// Code page 0 asks for the platform's default encoding; the same object both writes
			// the stream and decodes its bytes below, so the two steps agree.
			Encoding ascii = Encoding.GetEncoding(0);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.TextWriter writer = new StreamWriter(stream, ascii);
			XmlSerializer x = null;
			try
			{
				x = new XmlSerializer(typeof(SymbolData), new XmlRootAttribute("SymbolData"));
			}
			catch (Exception)
			{
				// Returns an empty string, not null, when any step fails, so callers test for ""
				// to detect failure.
				return xmlData;
			}

			try
			{
				x.Serialize(writer, this);
			}
			catch (Exception)
			{
				writer.Close();
				return xmlData;
			}
			// Closing the writer flushes its buffered text into the stream; without it the array
			// read below could be missing its end. MemoryStream.ToArray still works after the
			// stream is closed.
			writer.Close();
			xmlData = ascii.GetString(stream.ToArray());
			return xmlData;
		}

		/************************************************************
		* Classes
		************************************************************/

		public class CommandData
        {
			/// <summary>
			/// Defaults to commandMove. The helper methods below set it together with the parameter
			/// list, so the two stay matched.
			/// </summary>
			[XmlAttribute("Command")]
            public Command command;

			[XmlArray("ParameterArray")]
			[XmlArrayItem("Parameter", typeof(double))]
			public List<double> parameters;

            public CommandData()
            {
                parameters = new List<double>();
                command = Command.commandMove;
            }

			//Make into a list so that we don't need several functions with different numbers of arguments
            public void Move(double x, double y)
            {
                command = Command.commandMove;
                // Clearing first means calling a helper again on the same object replaces the old
                // numbers instead of appending to them.
                parameters.Clear();
                parameters.Add(x);
                parameters.Add(y);
            }
            public void Line(double x, double y)
            {
                command = Command.commandLine;
                parameters.Clear();
                parameters.Add(x);
                parameters.Add(y);
            }
            /// <summary>
            /// Stores seven numbers in the order given, with the two flags kept as doubles. For
            /// example, Arc(0, 0, 30, 1, 0, 10, 10) leaves parameters as [0, 0, 30, 1, 0, 10, 10].
            /// </summary>
            public void Arc(double x1, double y1, double rotationAngle, double isLargeArc, double sweepDirection, double x2, double y2)
            {
				command = Command.commandEllipticalArc;
                parameters.Clear();
                parameters.Add(x1);
                parameters.Add(y1);
                parameters.Add(rotationAngle);
                parameters.Add(isLargeArc);
                parameters.Add(sweepDirection);
                parameters.Add(x2);
                parameters.Add(y2);
            }
            /// <summary>
            /// Stores three x,y pairs in order, so parameters holds six numbers.
            /// </summary>
            public void Bezier(double x1, double y1, double x2, double y2, double x3, double y3)
            {
				command = Command.commandBezier;
                parameters.Clear();
                parameters.Add(x1);
                parameters.Add(y1);
                parameters.Add(x2);
                parameters.Add(y2);
                parameters.Add(x3);
                parameters.Add(y3);
            }
        }

		public class ShapeData
		{
			/// <summary>
			/// Gives every field a value except CanvasName, which stays null; XmlSerializer omits
			/// null attributes, so that attribute is absent until a name is set.
			/// </summary>
			public ShapeData()
			{
				commandData = new List<CommandData>();
				Shape = SymbolShape.shapePath;
				Top = 0;
				Left = 0;
				Width = 0;
				Height = 0;
				FillRule = 0;
				StrokeColor = 0;
				StrokeThickness = 1;
				StrokeMiterLimit = 0;
				Fill = false;
				FillColor = 0;
				// A new double array already holds zeros, so the loop below does not change its
				// contents.
				ImageTransform = new double[6];
				for (int i = 0; i < 6; i++)
				{
					ImageTransform[i] = 0;
				}
				ImageSource = "";
				Visible = true;
			}
			
			// Path attributes
			[XmlAttribute("FillRule")]
			public int FillRule;
			// List<CommandData> class used for serialization
			[XmlArray("CommandDataArray")]
			[XmlArrayItem("CommandData", typeof(CommandData))]
			public List<CommandData> commandData;
			[XmlAttribute("StrokeColor")]
			public uint StrokeColor;
			[XmlAttribute("StrokeThickness")]
			public double StrokeThickness;
			[XmlAttribute("StrokeMiterLimit")]
			public int StrokeMiterLimit;
			[XmlAttribute("Fill")]
			public bool Fill;
			[XmlAttribute("FillColor")]
			public uint FillColor;

			// Ellipse, Rectangle
			[XmlAttribute("Top")]
			public double Top;
			[XmlAttribute("Left")]
			public double Left;
			[XmlAttribute("Width")]
			public double Width;
			[XmlAttribute("Height")]
			public double Height;

			// SymbolShape class used for serialization
			[XmlAttribute("Shape")]
			public SymbolShape Shape; 

			// ShapeImage
			[XmlAttribute("ImageSource")]
			public string ImageSource;
			/// <summary>
			/// Has no XmlAttribute, because arrays cannot be written as attributes; it is
			/// serialized as a child element holding one entry per number.
			/// </summary>
			public double[] ImageTransform;

			// Visibility
			[XmlAttribute("Visible")]
			public bool Visible;

			[XmlAttribute("CanvasName")]
			public string CanvasName;
		}

		/// <summary>
		/// Several names here share one numeric value, so Enum.Parse accepts any of the alias names
		/// and yields the same command.
		/// </summary>
		public enum Command
		{
			commandMove,
			commandLine,
			commandHorz,
			commandVert,
			commandBezier,
			commandQBezier,
			commandSmoothBezier,
			commandQSmoothBezier,
			commandEllipticalArc,
			commandClose,

			// Other spellings of the commands above, as the editor (095) names them; the
			// serializer skips them, so files keep the command* names.
			[XmlIgnore] MOVE = commandMove, [XmlIgnore] Move = commandMove, [XmlIgnore] StartFigure = commandMove,
			[XmlIgnore] LINE = commandLine, [XmlIgnore] Line = commandLine,
			[XmlIgnore] HLINE = commandHorz, [XmlIgnore] Horz = commandHorz, [XmlIgnore] HorizontalLine = commandHorz,
			[XmlIgnore] VLINE = commandVert, [XmlIgnore] Vert = commandVert, [XmlIgnore] VerticalLine = commandVert,
			[XmlIgnore] CURVE = commandBezier, [XmlIgnore] Bezier = commandBezier, [XmlIgnore] CurveCubic = commandBezier,
			[XmlIgnore] QCURVE = commandQBezier, [XmlIgnore] Bezier2 = commandQBezier, [XmlIgnore] CurveQuadratic = commandQBezier,
			[XmlIgnore] IBEZIER = commandSmoothBezier, [XmlIgnore] Bezier3 = commandSmoothBezier, [XmlIgnore] TightCurveQuadratic = commandSmoothBezier,
			[XmlIgnore] OLDBEZIER = commandQSmoothBezier, [XmlIgnore] Bezier4 = commandQSmoothBezier, [XmlIgnore] CurveQuadraticAutoControlPoint = commandQSmoothBezier,
			[XmlIgnore] ARC = commandEllipticalArc, [XmlIgnore] EllipticArc = commandEllipticalArc, [XmlIgnore] Arc = commandEllipticalArc,
			[XmlIgnore] CLOSEF = commandClose, [XmlIgnore] Close = commandClose
		}
	
		/// <summary>
		/// As with Command, every alias maps onto one of the four shape values, so code that
		/// switches on the value sees only those four cases.
		/// </summary>
		public enum SymbolShape
		{
			shapePath,
			shapeEllipse,
			shapeRectangle,
			shapeImage,

			// Other spellings of the shapes above, as the editor (095) names them.
			[XmlIgnore] Path = shapePath, [XmlIgnore] BZPath = shapePath,
			[XmlIgnore] Ellipse = shapeEllipse, [XmlIgnore] Circle = shapeEllipse, [XmlIgnore] BZEllipse = shapeEllipse,
			[XmlIgnore] Rectangle = shapeRectangle, [XmlIgnore] Box = shapeRectangle, [XmlIgnore] BZRectangle = shapeRectangle,
			[XmlIgnore] Bitmap = shapeImage, [XmlIgnore] BZImage = shapeImage
		}
	}
}
