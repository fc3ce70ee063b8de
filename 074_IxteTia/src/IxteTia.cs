/*
 * Lists theme names and color-coding modes, looks up a theme's layer data through the shared
 * ThemeManager, and creates new themes by copying the default theme file. Layer edits (color,
 * lock, visibility) are held per layer number in one static buffer by the Push methods. They reach
 * the theme's layer data and are saved only when FlushChanges runs. MyGlobal holds the state these
 * calls share: the theme directory, the startup theme and color code, and the ThemeManager, which
 * must be assigned before any theme lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuadeVex;

namespace IxteTia
{
    public class StaticUtility
    {
        private const string ColorCodingStandard = "Layer";
        private const string ColorCodingPhase = "Phase";
        private const string ColorCodingVoltage = "Voltage";
        private const string ColorCodingFeeder = "Feeder";
        private const string ColorCodingRoute = "Route";

        /// <summary>
        /// Takes its names from MyGlobal.ThemeNames, so the default theme comes first and the rest
        /// follow in sorted order.
        /// </summary>
        public static string[] EnumThemeName(string strAppPath)
        {
            ArrayList arThemeNames = MyGlobal.ThemeNames;
            List<string> strThemeNames = new List<string>();
            foreach (Object obj in arThemeNames) strThemeNames.Add(obj.ToString());
            return strThemeNames.ToArray();
        }

        public static string[] EnumColorCoding()
        {
            // The order matches the GISColorCoding values 0 to 4, so each string's index equals
            // its enum value; "Layer" sits at 0, matching Standard.
            string[] strColorCodings = new string[5];
            strColorCodings[0] = ColorCodingStandard;
            strColorCodings[1] = ColorCodingPhase;
            strColorCodings[2] = ColorCodingVoltage;
            strColorCodings[3] = ColorCodingFeeder;
            strColorCodings[4] = ColorCodingRoute;
            return strColorCodings;
        }

        public static BELMEREXThemeData GetThemeDataSet(string themeName)
        {
            BELMEREXThemeData themeDataSet = null;
            // Gives null both when the theme is not found and when the lookup throws, so callers
            // cannot tell the two apart.
            try
            {
                ThemeData themeData = MyGlobal.ThemeManager.GetTheme(themeName);
                themeDataSet = (themeData == null ? null : themeData.ThemeGIS);
            }
            catch (Exception)
            {
                return null;
            }
            return themeDataSet;
        }

        public static void SetCurrentColoringType(string themeName, string colorCode)
        {
            // Only records the choice in MyGlobal; nothing is reloaded or redrawn here.
            MyGlobal.StartupThemeName = themeName;
            MyGlobal.StartupColorCode = colorCode;
        }

        public static Color PickColor(Byte r, Byte g, Byte b, int nX, int nY)
        {
            // Opens a modal picker at screen point (nX, nY) with the given RGB preselected; the
            // result is read from SelectedColor after ShowDialog returns.
            SyncFusionColorPicker colorPicker = new SyncFusionColorPicker();

            colorPicker.SelectedColor = Color.FromArgb(r, g, b);
            colorPicker.StartPosition = FormStartPosition.Manual;
            colorPicker.Location = new Point(nX, nY);
            colorPicker.ShowDialog();
            Color clr = colorPicker.SelectedColor;

            return clr;
        }

        public static bool IsDefaultTheme(string themeName)
        {
            // Compares after ToUpper, so "norritix (default)" also counts as the default theme; a
            // null themeName throws.
            if (themeName.ToUpper() == MyGlobal.DefaultThemeName.ToUpper())
                return true;
            return false;
        }

        /// <summary>
        /// Holds at most one pending-edit record per layer number, plus the theme name passed by
        /// the most recent push.
        /// </summary>
        internal class ChangeBuffer
        {
            public string themeName;

            public List<ChangeItem> m_items = new List<ChangeItem>();
            public class ChangeItem
            {
                public int nLayerNo;
                /// <summary>
                /// Each flag marks which value was actually pushed; on flush, color, bLocked and
                /// bVisible are written only when their flag is set.
                /// </summary>
                public bool bColorChanged = false;
                public bool bLockChanged = false;
                public bool bVisibleChanged = false;
                public Color color = new Color();
                public bool bLocked = false;
                public bool bVisible = false;
            }
        }
        /// <summary>
        /// One static buffer shared by all callers; themeName is overwritten on every push, so
        /// edits pushed for theme A and then theme B are all flushed into B.
        /// </summary>
        static ChangeBuffer m_change = new ChangeBuffer();

        public static bool PushColorChange(string themeName, int nLayerNo, Color newColor)
        {
            m_change.themeName = themeName;
            // Reuses an existing record for the layer and updates only its color part, keeping any
            // staged lock or visibility edit; PushLockChange(t, 3, true) followed by
            // PushColorChange(t, 3, red) leaves one record with both flags set.
            foreach (ChangeBuffer.ChangeItem item in m_change.m_items)
            {
                if (item.nLayerNo == nLayerNo)
                {
                    item.bColorChanged = true;
                    item.color = newColor;
                    return true;
                }
            }
            ChangeBuffer.ChangeItem newItem = new ChangeBuffer.ChangeItem();
            newItem.nLayerNo = nLayerNo;
            newItem.bColorChanged = true;
            newItem.color = newColor;
            m_change.m_items.Add(newItem);
            return true;
        }

        public static bool PushLockChange(string themeName, int nLayerNo, bool bLocked)
        {
            m_change.themeName = themeName;
            // Same merge-or-add rule as PushColorChange, touching only the lock part.
            foreach (ChangeBuffer.ChangeItem item in m_change.m_items)
            {
                if (item.nLayerNo == nLayerNo)
                {
                    item.bLockChanged = true;
                    item.bLocked = bLocked;
                    return true;
                }
            }
            ChangeBuffer.ChangeItem newItem = new ChangeBuffer.ChangeItem();
            newItem.nLayerNo = nLayerNo;
            newItem.bLockChanged = true;
            newItem.bLocked = bLocked;
            m_change.m_items.Add(newItem);
            return true;
        }

        public static bool PushVisibleChange(string themeName, int nLayerNo, bool bVisible)
        {
            m_change.themeName = themeName;
            // Same merge-or-add rule, touching only the visibility part.
            foreach (ChangeBuffer.ChangeItem item in m_change.m_items)
            {
                if (item.nLayerNo == nLayerNo)
                {
                    item.bVisibleChanged = true;
                    item.bVisible = bVisible;
                    return true;
                }
            }
            ChangeBuffer.ChangeItem newItem = new ChangeBuffer.ChangeItem();
            newItem.nLayerNo = nLayerNo;
            newItem.bVisibleChanged = true;
            newItem.bVisible = bVisible;
            m_change.m_items.Add(newItem);
            return true;
        }

        public static bool FlushChanges(string themePath)
        {
            // An empty buffer counts as success without loading or saving anything.
            if (m_change.m_items.Count == 0 )
                return true;

            BELMEREXThemeData themeDataSet = null;
            ThemeData themeData = null;
            try
            {
                themeData = MyGlobal.ThemeManager.GetTheme(m_change.themeName);
                themeDataSet = (themeData == null ? null : themeData.ThemeGIS);
            }
            catch (Exception)
            {
                // On a failed lookup the buffer is kept, so a later flush can retry the same
                // edits.
                return false;
            }

            if (themeDataSet == null)
                return false;

            // Each layer does a linear search for its record; layers without one stay untouched,
            // and records whose layer number matches no layer are discarded by the Clear below.
            foreach (LORDELINLayerData layerData in themeDataSet.aryLayer)
            {
                ChangeBuffer.ChangeItem item = null;
                foreach (ChangeBuffer.ChangeItem changeItem in m_change.m_items)
                {
                    if (changeItem.nLayerNo == layerData.nLayerNo)
                    {
                        item = changeItem;
                        break;
                    }
                }
                if (item != null)
                {
                    if (item.bColorChanged)
                    {
                        // The color is also copied into the R, G and B fields so both forms on the
                        // layer agree.
                        layerData.layerColor = item.color;
                        layerData.R = item.color.R;
                        layerData.G = item.color.G;
                        layerData.B = item.color.B;
                    }
                    if (item.bLockChanged)
                        layerData.bIsLayerLocked = item.bLocked;
                    if (item.bVisibleChanged)
                        layerData.bIsLayerVisible = item.bVisible;
                }
            }

            // The buffer is emptied before saving, so if SerializeThemeData fails, the staged
            // edits are no longer available for another flush.
            m_change.m_items.Clear();
            if (!IxteTiaCtrl.SerializeThemeData(m_change.themeName, themeData))
                return false;
            return true;
        }

        public enum GISColorCoding
        {
            Standard = 0,
            Phase = 1,
            Voltage = 2,
            Feeder = 3,
            Route = 4
        }

        public static GISColorCoding GetCurrentColoringType(string colorCode)
        {
            // Maps the display strings from EnumColorCoding to the enum; unknown or null input
            // falls to Standard, which is also what MyGlobal's initial "Standard" value yields,
            // since that string matches no case.
            switch (colorCode)
            {
                case ColorCodingStandard:
                    return GISColorCoding.Standard;
                case ColorCodingPhase:
                    return GISColorCoding.Phase;
                case ColorCodingVoltage:
                    return GISColorCoding.Voltage;
                case ColorCodingFeeder:
                    return GISColorCoding.Feeder;
                case ColorCodingRoute:
                    return GISColorCoding.Route;
                default:
                    return GISColorCoding.Standard;
            }
        }

        public static string CreateNewTheme(string themePath)
        {
            // Side effect: changes the shared theme directory used by every later GetFilePath
            // call.
            MyGlobal.ThemeDirectory = themePath;
            String newThemeName = MyGlobal.ThemeManager.GetNextThemeName();
            String newFile = MyGlobal.GetFilePath(newThemeName);
            String defFile = MyGlobal.GetFilePath(MyGlobal.DefaultThemeName);
            try
            {
                // Copies the default theme's file to the file of the next free name, overwriting
                // any existing file; on any copy failure the method returns "" instead of a name.
                System.IO.File.Copy(defFile, newFile, true);
            }
            catch (Exception)
            {
                newThemeName = "";
            }
            return newThemeName;
        }
    }

    public class MyGlobal
    {
        public static string ThemeDirectory = String.Empty;
        public static string ThemeSelected = String.Empty;
        /// <summary>
        /// DefaultThemeName is a const, so using it in this static initializer is safe regardless
        /// of field order.
        /// </summary>
        public static string StartupThemeName = DefaultThemeName;
        public static string StartupColorCode = "Standard";

        public const string ThemeFileExtension = ".oth";
        public const string DefaultThemeName = "NORRITIX (Default)";

        /// <summary>
        /// Must be assigned before ThemeNames, GetThemeDataSet, FlushChanges or CreateNewTheme run,
        /// since they dereference it.
        /// </summary>
        public static ThemeManager ThemeManager
        {
            get;
            set;
        }

        public static String GetFilePath(String strFileName)
        {
            // With directory "dir" and name "X" this gives "dir\X.oth"; an empty ThemeDirectory
            // gives "\X.oth".
            String strFilePath = String.Format("{0}\\{1}{2}", ThemeDirectory, strFileName, ThemeFileExtension);
            return strFilePath;
        }

        public static String GetFileName(String strFilePath)
        {
            // Strips everything up to the last backslash and from the last dot: "a\b\Theme.v1.oth"
            // gives "Theme.v1". With no backslash, -1+1 starts at 0. With no dot, Substring(0, -1)
            // throws.
            int i = strFilePath.LastIndexOf('\\');
            i++;
            String file = strFilePath.Substring(i);
            i = file.LastIndexOf('.');
            file = file.Substring(0, i);
            return file;
        }
        internal static ArrayList ThemeNames
        {
            get
            {
                IEnumerator enumerator = ThemeManager.ThemeNames;
                ArrayList themeNames = new ArrayList();
                if (enumerator != null)
                    while (enumerator.MoveNext())
                    {
                        string name = enumerator.Current.ToString();
                        // The default name is filtered out here and inserted at index 0 after
                        // sorting, so it appears exactly once, first, even if the manager does not
                        // list it; a null enumerator yields just the default.
                        if (name != DefaultThemeName)
                            themeNames.Add(name);
                    }
                themeNames.Sort();
                themeNames.Insert(0, DefaultThemeName);
                return themeNames;
            }
        }

    }
}
