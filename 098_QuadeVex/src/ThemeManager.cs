/*
 * Keeps the set of color themes, held as ThemeData objects and stored one per .oth XML file in a
 * theme folder, plus shared color, brush and result-parameter tables built on first construction.
 * The constructor sets the folder from the callback or the startup path and registers the built-in
 * default theme; Load then reads the other .oth files, names each after its file, and starts a
 * watcher on the folder. Themes live in a name-keyed Hashtable and a List that AddTheme and
 * DeleteTheme keep in step. Edits return through Update, which saves or deletes files and then
 * refreshes both stores; a file rename triggers a full reload.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace QuadeVex {
				/// <summary>
				/// Values run 0 to 8 in declaration order; AnnotationCount, last, is 9, the number
				/// of members before it.
				/// </summary>
				[Serializable]
				public enum AnnotationIndexEnum {
					InfoID, InfoRating, InfoVoltage, InfoCurrent, InfoImpedance, InfoDeltaY, InfoStatus, ResultBus, ResultBranch, AnnotationCount
				}

				[Serializable]
				public enum AnnotationFontStyle {Regular = 0, Bold = 1, Italic = 2, BoldItalic = 3};

				[Serializable]
				public enum Energized_Type {UserDefined = 0, kVBased = 1, FeederBased = 2, AreaBased = 3, GroundingSystem = 4, EarthingMethod = 5, TrainRoute = 6};

				[Serializable]
				public enum FaultedBusOption {Color = 0, Image = 1};

				[Serializable]
				public enum GroundSwitchColor {UserDefined = 0, Background = 1, ThreePhase = 2};

				[Serializable]
				public enum GroundingElementsColor {UserDefined = 0, Background = 1};

	    public class ThemeManager 
	    { 
            public class ResultPrecision
            { 
                public int       range1 ;
                public int       range2 ;
                public int       range3 ;
                public int       range4 ;
                public int       range5 ;
                public int       range6 ;
                public bool bHideZeroValues ;
                public bool bSubpressLaggingZeros  ;
                public bool bUseETAPDefaultSettings  ;
                public string fontName ;
                public int   fontSize ;
                public bool fontBold ;
                public bool fontItalic ;
                public bool fontUnderline;

                public ResultPrecision()
                {
                    range1 = 3;
                    range2 = 2;
                    range3 = 1;
                    range4 = 0;
                    range5 = 0;
                    range6 = 0;
                    bHideZeroValues = true;
                    bSubpressLaggingZeros = true;
                    bUseETAPDefaultSettings = true;
                    fontName = "TimesNewRomance";
                    fontSize = 8;
                    fontBold = false;
                    fontItalic = false;
                    fontUnderline = false;
                }
            }

            public class ResultParameter
            {
                private string name = "";
                /// <summary>
                /// Fixed eight unit slots; the constructor copies the passed units by position, so
                /// fewer than eight leave the rest empty and more than eight throw
                /// IndexOutOfRangeException.
                /// </summary>
                private string[] units = new string[8] {"","","","","","","",""};
                /// <summary>
                /// Fixed four precision slots, filled the same way; more than four throw
                /// IndexOutOfRangeException, and null entries are copied as null.
                /// </summary>
                private ResultPrecision[] precisions = new ResultPrecision[4];
                public bool bUseETAPDefaultSettings = true;
                public string fontName = "TimesNewRomance";
                public int fontSize = 8;
                public bool fontBold = false;
                public bool fontItalic = false;
                public bool fontUnderline = false;
                private ResultParameter()
                {}

                public ResultParameter(string theName, string[] theUnits, ResultPrecision[] thePrecisions)
                {
                    name = theName;
                    int n_Index = 0;
                    foreach ( string unit in theUnits)
                        units[n_Index++] = unit;
                    n_Index = 0;
                    foreach (ResultPrecision precision in thePrecisions)
                        precisions[n_Index++] = precision;
                    bUseETAPDefaultSettings = true;
                    fontName = "TimesNewRomance";
                    fontSize = 8;
                    fontBold = false;
                    fontItalic = false;
                    fontUnderline = false;
                }
            }
            
#region statics
			/// <summary>
			/// Static, so every ThemeManager and the static LoadDefaultTheme share one folder; each
			/// constructor overwrites it.
			/// </summary>
			protected static string s_ThemeDirectory = string.Empty;
			private static readonly string	s_ThemeFileFilter = "*.oth";
			/// <summary>
			/// File name, without .oth, of the default theme on disk: Load skips this file and
			/// LoadDefaultTheme reads only it.
			/// </summary>
			private static readonly string	s_DefaultThemeName = "NORRITIX (Default)";
			/// <summary>
			/// Built by the first constructor that finds them null and reused by later instances.
			/// </summary>
			public static Color[]			StandardColors = null;
			public static SolidBrush[]		StandardBrushes = null;
            public static ResultParameter[]       StandardResultParameters = null;

			private static void InitStandardColors()
			{
				// These 19 fixed colors stay at the front in this order; every KnownColor follows,
				// sorted by ColorComparer, so the array holds KnownColor's member count plus 19
				// entries.
				ArrayList SortedColors = new ArrayList( new Color[]
				{
					Color.Black,
					Color.Silver,
					Color.Blue,
					Color.Red,
					Color.Green,
					Color.Fuchsia,
					Color.Aqua,
					Color.Maroon,
					Color.Lime,
					Color.Olive,
					Color.Yellow,
					Color.Purple,
					Color.Gray,
					Color.Teal,
					Color.Navy,
					Color.Green,
					Color.FromArgb( 192, 0, 0 ),
					Color.FromArgb( 208, 208, 208 ),
					Color.FromArgb( 255, 128, 0 )
				} );

				KnownColor[]	Colors = (KnownColor[])Enum.GetValues( typeof( KnownColor ) );
				StandardColors = new Color[Colors.Length + SortedColors.Count];
				ArrayList	KnownColors = new ArrayList( );
					
				for( int i = 0; i < Colors.Length; i++ )
				{
					KnownColors.Add( Color.FromKnownColor( Colors[i] ) );
				}

				KnownColors.Sort( new ColorComparer() );
				SortedColors.AddRange( KnownColors );
				SortedColors.CopyTo( StandardColors );
			}

			private static void InitStandardBrushes()
			{
				// Needs StandardColors already filled, which is why the constructor builds colors
				// first; brush i paints color i.
				StandardBrushes = new SolidBrush[StandardColors.Length];
				for( int i = 0; i < StandardColors.Length; i++ )
				{
					StandardBrushes[i] = new SolidBrush( StandardColors[i] );
				}
			}

            private class ColorComparer : IComparer
			{
				public int Compare( object First, object Second )
				{
					Color	C1 = (Color)First;
					Color	C2 = (Color)Second;

					// Hue difference decides unless FloatEqual reports the hues equal, then
					// brightness; a FloatEqual brightness switches to saturation. The float is
					// cast to int, truncating toward zero: hues 240 and 120 give 120, while a hue
					// gap of 0.4 gives 0, as do most brightness or saturation gaps, which lie
					// between -1 and 1.
					float Diff = C1.GetHue( ) - C2.GetHue( );
					if ( LorraTix.CMathLib.FloatEqual(C1.GetHue( ), C2.GetHue( ) ) )
						Diff = C1.GetBrightness( ) - C2.GetBrightness( );
					if ( LorraTix.CMathLib.FloatEqual(C1.GetBrightness( ), C2.GetBrightness( ) ) )
						Diff = C1.GetSaturation( ) - C2.GetSaturation( );
						
					return (int) Diff;
				}
			}


            /// <summary>
            /// Builds 26 result parameters in the order added here; each gets its eight unit
            /// strings, padded with empty strings, and a fresh four-slot precision array whose
            /// slots are all null.
            /// </summary>
            private static void InitStandardResultParameters()
            {
                ArrayList resultParameters = new ArrayList();

                resultParameters.Add(new ResultParameter("Power",               new string[8] { "W", "kW", "MW", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Current",             new string[8] { "A", "kA", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Voltage",             new string[8] { "V", "kV", "%", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Impedance",           new string[8] { "Ohms", "%", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Voltage Angle",            new string[8] { "Degress", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Power Angle",         new string[8] { "Degress", "Radians", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Power Factor",        new string[8] { "%", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Length",              new string[8] { "mm", "cm", "m", "km", "mil", "inch", "ft", "mile" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Voltage Distortion",  new string[8] { "%", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Current Distortion",  new string[8] { "%", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("TIF",                 new string[8] { "TIF", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Generator Field Voltage"           , new string[8] { "pu", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Frequency"                    , new string[8] { "Hz", "%", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Speed"                        , new string[8] { "RPM", "%", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Time"                         , new string[8] { "Sec", "Cycles", "Min", "Hours","", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Incident Energy"              , new string[8] { "Cal/cm2", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Working Distance"             , new string[8] { "Cm", "In" , "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Cost"                         , new string[8] { "$", "", "", "", "", "", "", "" }, new ResultPrecision[4]));

                resultParameters.Add(new ResultParameter("Temperature"                  , new string[8] { "F", "C" , "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Torque"                       , new string[8] { "lb-ft", "Kg-msquare", "MW-sec/MVA", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Inertia"                      , new string[8] { "H-MW-sec/MVA", "WRsquare", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Weight"                       , new string[8] { "lb", "kg", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Angle"                        , new string[8] { "Degree", "Radiant", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Loading"                      , new string[8] { "%", "", "", "", "", "", "", "" }, new ResultPrecision[4]));

                resultParameters.Add(new ResultParameter("Device ID"                    , new string[8] { "Device ID", "", "", "", "", "", "", "" }, new ResultPrecision[4]));
                resultParameters.Add(new ResultParameter("Device Grounding"             , new string[8] { "Device Grounding", "", "", "", "", "", "", "" }, new ResultPrecision[4]));

                StandardResultParameters = new ResultParameter[resultParameters.Count];
                resultParameters.CopyTo(StandardResultParameters);
            }

			

#endregion
			/// <summary>
			/// Created by Load on the theme folder; Load disposes the previous watcher before
			/// replacing it.
			/// </summary>
			protected FileSystemWatcher	m_fw;

			/// <summary>
			/// The shared tables are built only when still null, colors before brushes. The
			/// callback may change the folder through its ref argument, which starts with whatever
			/// folder an earlier instance set; without a callback it is the Themes subfolder of the
			/// startup path. Only the default theme is registered here; callers run Load to read
			/// the folder.
			/// </summary>
			public ThemeManager( IThemeCallback Callback )
			{
				if ( StandardColors == null )
				{
					InitStandardColors( );
				}

				if ( StandardBrushes == null )
				{
					InitStandardBrushes( );
				}

                if (StandardResultParameters == null)
                {
                    InitStandardResultParameters();
                }

                m_Callback = Callback;
				if( Callback != null )
				{
					Callback.GetThemeFolder( ref s_ThemeDirectory );
				}
				else
				{
					s_ThemeDirectory = Application.StartupPath + "\\Themes";
				}

				ThemeData Theme = ThemeData.GetDefault( );
				AddTheme( Theme );
			}

			protected IThemeCallback	m_Callback;

			/// <summary>
			/// Empties both stores together, the built-in default included.
			/// </summary>
			private void ClearThemes( )
			{
				m_ThemeList.Clear( );
				m_Themes.Clear( );
			}
				
			/// <summary>
			/// The first registration of a name wins: a later theme with the same name is ignored,
			/// so a file whose name equals the default's Name is not added after the constructor
			/// registered it. Exceptions are swallowed, so a null theme or a null Name, which
			/// Hashtable rejects as a key, just adds nothing.
			/// </summary>
			private void AddTheme( ThemeData Theme )
			{
				try
				{
					if( !m_Themes.ContainsKey( Theme.Name ) )
					{
						m_ThemeList.Add( Theme );
						m_Themes.Add( Theme.Name, Theme );
					}
				}
				catch( Exception )
				{
				}
			}
				
			/// <summary>
			/// m_Themes is keyed by theme Name for lookup; m_ThemeList keeps registration order for
			/// Themes and SaveThemes.
			/// </summary>
			protected Hashtable m_Themes = new Hashtable();
			protected List<ThemeData> m_ThemeList = new List<ThemeData>();

			public IThemeCallback Callback
			{
				get{ return m_Callback; }
			}

			private void DeleteTheme( string Name )
			{
				if ( m_Themes.Contains( Name ) )
				{
					ThemeData Theme = (ThemeData)m_Themes[Name];
					if( Theme != null )
					{
						m_Themes.Remove( Name );
						m_ThemeList.Remove( Theme );
					}
				}
			}

			/// <summary>
			/// Pending editor page set by ColorToolBarSetup and read by the next Edit call, which
			/// resets it to 0.
			/// </summary>
			protected int m_EditorPageIndex;

			internal bool DeleteThemeFile( string ThemeName )
			{
				// The default theme's file is never deleted through here, and a null name is
				// refused before any path is built.
				if( ThemeName == null || ThemeData.GetDefault( ).Name == ThemeName )
					return false;

				bool Deleted = false;

				// Yields true only when the folder and file exist, the file is not read-only and
				// File.Delete succeeds; callers use this to decide whether to drop the theme from
				// memory.
				if( Directory.Exists( s_ThemeDirectory ) )
				{
					string	ThemeFilePath = string.Format( @"{0}\{1}.oth", s_ThemeDirectory, ThemeName );
					if( File.Exists( ThemeFilePath ) )
						if( (File.GetAttributes( ThemeFilePath ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly )
						{
							try
							{
								File.Delete( ThemeFilePath );
								Deleted = true;
							}
							catch
							{
								Deleted = false;
							}
						}
				}

				return Deleted;
			}

			
			
			/// <summary>
			/// Loads the default theme
			/// </summary>
			internal static ThemeData LoadDefaultTheme()
			{ 
				// Stays null, and null is returned, when the file is missing or cannot be opened
				// or parsed; errors go to the console.
				ThemeData Theme = null;

				string ThemeFilePath = string.Format( @"{0}\{1}.oth", s_ThemeDirectory, s_DefaultThemeName );
				if( File.Exists( ThemeFilePath ) )
				{
					try
					{
						XmlSerializer XS = new XmlSerializer( typeof( ThemeData ) );
						FileStream	FS = new FileStream( ThemeFilePath, FileMode.Open, FileAccess.Read );
						try
						{
							ThemeData	TempTheme = XS.Deserialize( FS ) as ThemeData;
							if( TempTheme != null )
							{
								Theme = TempTheme;
								// The name stored in the file is replaced, so the result is always
								// named after s_DefaultThemeName.
								Theme.Name = s_DefaultThemeName;
							}
						}
						catch(Exception Ex)
						{
							Console.WriteLine( Ex.ToString( ) );
							Theme = null;
						}
						FS.Close();
					}
					catch(Exception Ex)
					{
						Console.WriteLine( Ex.ToString( ) );
						Theme = null;
					}					
				}

				return Theme;

			}

			public void Load()
			{
				if( !Directory.Exists( s_ThemeDirectory ) )
				{
					// A missing folder is created only when the startup folder is not read-only;
					// if creation throws or the folder is still absent, Load returns without
					// reading themes or starting a watcher.
					if( (File.GetAttributes( Application.StartupPath ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly )
					{
						try
						{
							Directory.CreateDirectory( s_ThemeDirectory );
						}
						catch { return; }
					}
					if( !Directory.Exists( s_ThemeDirectory ) )
					{
						return;
					}
				}

				try
				{
					string[] Themes = Directory.GetFiles( s_ThemeDirectory, s_ThemeFileFilter );
					string path = s_ThemeDirectory + "\\" + s_DefaultThemeName + ".oth";

					// Remove default file from Array
					Themes = Themes.Where(s => s != path).ToArray();

					if( Themes != null && 0 < Themes.Length )
					{
						for( int i = 0; i < Themes.Length; i++ )
						{
							XmlSerializer XS = new XmlSerializer( typeof( ThemeData ) );
							FileStream	FS = new FileStream( Themes[i], FileMode.Open, FileAccess.Read );
							try
							{
								// A file that fails to parse is logged and skipped, and the loop
								// goes on with the next file.
								ThemeData	Theme = XS.Deserialize( FS ) as ThemeData;
								if( Theme != null )
								{
									// Each theme is validated before it is registered.
									// The file name is the theme name (see OnFileRenamed), also for a copied file.
									Theme.Name = Path.GetFileNameWithoutExtension( Themes[i] );
									Theme.Validate( );
									// Load does not clear the stores, so calling it again keeps
									// current entries and discards re-read themes whose names are
									// already registered.
									AddTheme( Theme );
								}
							}
							catch(Exception Ex)
							{
								Console.WriteLine( Ex.ToString( ) );
							}
							FS.Close();
						}
					}

					if( m_fw != null )
					{
						m_fw.Dispose();
					}

					m_fw = CreateWatcher( ThemeDirectory );
				}
				catch(Exception Ex)
				{
					Console.WriteLine( Ex.ToString( ) );
				}

			}


			public bool SaveThemes()
			{
				bool	Success = true;
				// The &= still calls SaveTheme for each included theme after a failure, and the
				// result is true only if all those saves succeed.
				foreach(ThemeData Theme in m_ThemeList)
				{
					// The default theme is saved only when the callback reports IsRallaRex.
					if( (Theme.Name != ThemeData.GetDefault( ).Name) || (Callback != null && Callback.IsLORDELINKey()) )
						Success &= SaveTheme( Theme );
				}
				return Success;
			}

			/// <summary>
			/// -1 means no pending color-coding setup; together with page 0 it makes Edit skip
			/// ColorToolBarSetup on the editor.
			/// </summary>
			protected int m_EditorColorCodingIndex = -1;
			protected bool m_EditorColorCodingEnabled = true;
			protected bool m_EditorThemeNameEnabled = true;

            /// <summary>
            /// The index is cast without a range check: 3 becomes AreaBased, while 9 stores a value
            /// that names no Energized_Type member. An unknown theme name changes nothing.
            /// </summary>
            public void SetColorCodingIndex(string ThemeName, int Index)
            {
                foreach(ThemeData Theme in m_ThemeList)
                {
                    if (ThemeName == Theme.Name)
                        Theme.EnergizedType = (Energized_Type)Index;
                }
            }

			internal bool SaveTheme( ThemeData Theme )
			{
				if (Theme == null)
					return false;

				// Same rule as Load: the folder is created only when the startup folder is not
				// read-only, and any failure returns false.
				if( !Directory.Exists( s_ThemeDirectory ) )
				{
					if( (File.GetAttributes( Application.StartupPath ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly )
					{
						try
						{
							Directory.CreateDirectory( s_ThemeDirectory );
						}
						catch
						{
							return false;
						}
					}
					if( !Directory.Exists( s_ThemeDirectory ) )
						return false;
				}

				// A read-only folder stops the save before any file is touched.
				if( (File.GetAttributes( s_ThemeDirectory ) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly )
					return false;

				// Without the IsRallaRex permission, saving the default renames it instead. The
				// first free name is "Modified Default", then "Modified Default2", "Modified
				// Default3" and so on. The passed theme is renamed in place.
				if( Theme.Name == ThemeData.GetDefault( ).Name && ( m_Callback == null || !m_Callback.IsLORDELINKey() ) )
				{
					string	NewName = "Modified Default";
					int		i = 1;
					string	ThemeFilePath = string.Format( @"{0}\{1}.oth", s_ThemeDirectory, NewName );
					// i counts probes: it stays 1 when the bare name is free, so a number is
					// appended only from 2 on.
					while( File.Exists( ThemeFilePath ) )
					{
						i++;
						ThemeFilePath = string.Format( @"{0}\{1}{2}.oth", s_ThemeDirectory, NewName, i );
					}
					if( 1 < i )
						NewName = string.Format( "{0}{1}", NewName, i );
					Theme.Name = NewName;
				}

				bool	Success = false;
				string	ThemeFilePath2 = string.Format( @"{0}\{1}.oth", s_ThemeDirectory, Theme.Name );
				// Writes when the file is absent or not read-only; FileMode.Create truncates an
				// existing file, and success is set only when Serialize finishes without throwing.
				if( !File.Exists( ThemeFilePath2 ) || (File.GetAttributes( ThemeFilePath2 ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly )
				{
					XmlSerializer XS = new XmlSerializer( typeof( ThemeData ) );
					FileStream	FS = new FileStream( ThemeFilePath2, FileMode.Create );
					try
					{
						XS.Serialize( FS, Theme );
						Success = true;
					}
					catch(Exception Ex)
					{
						Console.WriteLine( Ex.ToString( ) );
					}
					FS.Close();
				}
				return Success;
			}

			public void ColorToolBarSetup(int ColorCodingIndex, int PageIndex, bool ThemeNameBoxEnabled, bool ColorCodingBoxEnabled)
			{
				m_EditorColorCodingIndex = ColorCodingIndex;
				m_EditorPageIndex = PageIndex;
				m_EditorColorCodingEnabled = ColorCodingBoxEnabled;
				m_EditorThemeNameEnabled = ThemeNameBoxEnabled;
				// Maps color-coding index to editor page: 0 to 0, 1 to 4, 2 to 5, 3 to 6, 4 and 5
				// to 7, any other index to 0.
				switch (ColorCodingIndex)
				{
					case 0:
						m_EditorPageIndex = 0;
						break;
					case 1:
						m_EditorPageIndex = 4;
						break;
					case 2:
						m_EditorPageIndex = 5;
						break;
					case 3:
						m_EditorPageIndex = 6;
						break;
					case 4:
						m_EditorPageIndex = 7;
						break;
                    case 5:
                        m_EditorPageIndex = 7;
                        break;
					default:
						m_EditorPageIndex = 0;
						break;
				}
			}
			
			public bool Edit(string SelectedTheme, bool calledInVD, bool canEdit, ref ArrayList CustomColorsList)
			{
				ThemeEditor Editor = new ThemeEditor();
				Editor.Initialize(this, SelectedTheme, calledInVD, canEdit, ref CustomColorsList);
				// Pending settings apply only when ColorToolBarSetup ran since the last Edit;
				// index 0 still counts, because only -1 marks none.
				if ((m_EditorPageIndex != 0) || (m_EditorColorCodingIndex != -1))
				{
					Editor.ColorToolBarSetup(m_EditorColorCodingIndex,m_EditorPageIndex,m_EditorThemeNameEnabled, m_EditorColorCodingEnabled);
				}
				Editor.ShowDialog();
				// Resetting after the modal dialog closes makes each ColorToolBarSetup call affect
				// only the next Edit.
				m_EditorPageIndex = 0;
				m_EditorColorCodingIndex = -1;
				m_EditorColorCodingEnabled = true;
				m_EditorThemeNameEnabled = true;
				return Editor.ChangesSaved;
			}

			internal void GetCurrentProjectFeederData(List<BELMEREXProjectSpecificFeederInfo> listFeeders)
			{
				// Without a callback the list is left as passed.
				if (m_Callback != null)
				{
					m_Callback.GetCurrentProjectFeederData(listFeeders);
				}
			}

    /// <summary>
    /// A registered theme is returned as the shared instance, not a copy, so changes to it show in
    /// the stores. An unregistered name other than the default's is read straight from its .oth
    /// file without being registered; a missing or unparsable file, or an unregistered default
    /// name, falls back to a clone of ThemeData.GetDefault().
    /// </summary>
    public ThemeData GetTheme(string themeName)
				{
					ThemeData stock = null;
					if (ThemeTable.ContainsKey(themeName))
                    {
                        stock = ThemeTable[themeName] as ThemeData;
                    }

					if (stock == null && ThemeData.GetDefault().Name != themeName)
                    {
                        string path = ThemeDirectory + "\\" + themeName + ".oth";
                        if (System.IO.File.Exists(path))
                        {
                            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                            try
                            {
                                XmlSerializer xml = new XmlSerializer(typeof(ThemeData));
                                stock = xml.Deserialize(fs) as ThemeData;
                                // The name comes from the argument, matching Load's rule that a
                                // theme is named after its file.
                                if (stock != null) stock.Name = themeName;
                            }
                            catch (Exception){}
                            fs.Close();
                        }
                    }

					if (stock == null)
						stock = ThemeData.GetDefault().Clone() as ThemeData;

					return stock;
				}

                /// <summary>
                /// Get a clone of an existing theme
                /// </summary>
				public ThemeData CloneTheme(string themeName)
				{
					// Adds a Clone on top of GetTheme, whose registered-theme path returns the
					// shared instance.
					ThemeData stock = GetTheme(themeName);
					stock = stock.Clone() as ThemeData;
					return stock;
				}

                /// <summary>
                /// Saves changes made and update in the UI
                /// </summary>
				public void SaveAndUpdate(string SelectedTheme, ThemeData themeData)
				{
					// Update saves and re-registers by the theme's own Name, not by this key:
					// SaveAndUpdate("Old", a theme named "New") writes New.oth and leaves Old
					// registered. A null themeData instead deletes the theme named by the key.
					Hashtable ChangedThemes = new Hashtable();
					ChangedThemes[SelectedTheme] = themeData;
					Update(ChangedThemes);
				}

                /// <summary>
                /// Save a new theme
                /// </summary>
				public void SaveThemeAs(string newName, ThemeData newTheme)
				{
					// An existing theme with this name is purged first, which succeeds only when
					// its file can be deleted; the passed object is renamed in place before
					// saving.
					if (ThemeTable.ContainsKey(newName))
						PurgeTheme(newName);
					newTheme.Name = newName;
					SaveAndUpdate(newName, newTheme);
				}

                /// <summary>
                /// Delete a theme
                /// </summary>
				public void PurgeTheme(string themeName)
				{
					// The in-memory entry is dropped only after its file is deleted, so a
					// read-only file or the default theme stays listed.
					if (DeleteThemeFile(themeName))
						DeleteTheme(themeName);
				}

                /// <summary>
                /// Get the next unused name for the default theme
                /// </summary>
				public string GetNextThemeName()
				{
					// Probes files only, not registered names: counting starts at 1, so the first
					// candidate is Modified Default1, then Modified Default2, until one has no
					// file in the folder.
					string newName = "";
					int count = 0;

					do
					{
						count++;
						newName = string.Format("Modified Default{0}", count);
						string file = string.Format(@"{0}\{1}.oth", ThemeDirectory, newName);
						if (!System.IO.File.Exists(file))
							break;
					} while (true);
					return newName;
				}

				internal static string ThemeDirectory
				{
					get
					{
						return s_ThemeDirectory;
					}
				}

				public static bool ThemeDirectoryWritable
				{
					get
					{
						// Mirrors the check made before creating the folder: with no folder, the
						// answer is whether the startup folder lacks the read-only attribute;
						// otherwise the folder's own attribute decides.
						if( !Directory.Exists( s_ThemeDirectory ) )
						{
							return (File.GetAttributes( Application.StartupPath ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly;
						}
						return (File.GetAttributes( s_ThemeDirectory ) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly;
					}
				}


				public IEnumerator Themes
				{
					get
					{
						return m_ThemeList.GetEnumerator();
					}
				}

				public IEnumerator ThemeNames
				{
					get
					{
						return m_Themes.Keys.GetEnumerator();
					}
				}

				internal Hashtable ThemeTable
				{
					get
					{
						// Returns the live table, so callers' changes affect the manager directly.
						return m_Themes;
					}
				}

				internal void Update( Hashtable ChangedThemes )
				{
					if( ChangedThemes != null )
					{
						IDictionaryEnumerator E = ChangedThemes.GetEnumerator();
						while( E.MoveNext() )
						{
							// A null value means delete the theme named by the key; a non-null
							// value is saved and then re-registered under its own Name.
							ThemeData Theme = E.Value as ThemeData;
							if( Theme == null )
							{
								string	ThemeName = (string)E.Key;
								if( DeleteThemeFile( ThemeName ) )
								{
									DeleteTheme( ThemeName );
								}
							}
							else
							{
								if( SaveTheme( Theme ) )
								{
									// Remove before add, because AddTheme ignores a registered
									// name and would keep the old object. If SaveTheme renamed the
									// default to Modified Default, the new name is registered
									// while the default entry remains.
									DeleteTheme( Theme.Name );
									AddTheme( Theme );
								}
								else
								{
									MessageBox.Show( string.Format( "Cannot save theme: {0}.  Is the Theme directory readonly?", Theme.Name ) );
								}
							}
						}
					}

					// Skipped when the manager was built without a callback.
					if( m_Callback != null )
						m_Callback.UpdateKeys();
				}

				public bool IsProjectOpenedExclusively()
				{
					// Needs a callback; with none this throws NullReferenceException.
					return Callback.IsProjectOpenedExclusively();
				}

				private FileSystemWatcher CreateWatcher( string directory )
				{
					// Only Renamed is handled; FileSystemWatcher raises it on a thread-pool thread
					// when no SynchronizingObject is set, so OnFileRenamed runs off the UI thread.
					FileSystemWatcher	fw = new FileSystemWatcher( directory );

					fw.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
					fw.Filter = "*.oth";
					// Add event handlers
                    fw.Renamed += new RenamedEventHandler(OnFileRenamed);
					// Begin watching.
					fw.EnableRaisingEvents = true;
					return fw;
				}

                private void OnFileRenamed(object source, RenamedEventArgs e)
				{
					string message = string.Format("File {0} renamed to {1}", e.OldFullPath.ToString(), e.FullPath.ToString());

					/****************************************
					 *  Find the theme that has that name
					 *  Make sure the name in the file is also the same ( <Name>tmecname</Name> )
					 *  Re-save the theme with the new file name.  There will be a double call
					 *  from the OS, but should be fine.
					 * **************************************/
					string[] Themes = Directory.GetFiles(s_ThemeDirectory, s_ThemeFileFilter);
					// Each .oth file whose path contains the new file name is read and re-saved so
					// its stored name matches: renaming Old.oth to New.oth gives e.Name New.oth,
					// Substring drops the four characters of .oth, and SaveTheme writes New.oth
					// with Name New.
					if (Themes != null && 0 < Themes.Length)
					{
						for (int i = 0; i < Themes.Length; i++)
						{
							XmlSerializer XS = new XmlSerializer(typeof(ThemeData));
							FileStream FS;
							try
							{
								FS = new FileStream(Themes[i], FileMode.Open, FileAccess.Read);
							}
							catch
							{
								continue;
							}
							try
							{
								ThemeData Theme = XS.Deserialize(FS) as ThemeData;
								if (Theme != null && Themes[i].Contains(e.Name))
								{
									Theme.Name = e.Name.Substring(0, e.Name.Length - 4);
									// Closed before SaveTheme, which opens the same path with
									// FileMode.Create.
									FS.Close();
									SaveTheme(Theme);
								}
							}
							catch
							{
							}
							FS.Close();
						}
					}

					// Clearing drops the built-in default as well, so it is registered again before Load.
					ClearThemes();
					AddTheme(ThemeData.GetDefault());
					// Load rereads the folder and replaces the watcher, then the callback gets the
					// old and new file names.
					Load();

					if (Callback != null)
						Callback.UpdateToolbarThemes(e.OldName, e.Name);
				}
                
	    }
}
