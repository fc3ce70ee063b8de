using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
    /// <summary>
    /// The GIS layer groups of the layer manager. Each *GroupEx map takes a layer name to the
    /// name of its group; the grids show groups as "NNN. name" (the number orders them), so the
    /// Is*Group tests accept a group name with or without that prefix.
    /// </summary>
    public static partial class PageHelper
    {
        public static Dictionary<string, string> SegmentsGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> JunctionsGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> ResultsGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> SubStationGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> OtherLayersGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> StructuresGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> DistributionEquipGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> TrackStationGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> TrackEdgeGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> TrackJunctionGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> TrackEquipGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> MapGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> BackGroundGroupEx = new Dictionary<string, string>();
        public static Dictionary<string, string> DatablockGroupEx = new Dictionary<string, string>();
        /// <summary>Real layer name to the name the grid shows (the inverse of GetRealName).</summary>
        public static Dictionary<string, string> LayerNameToAlias = new Dictionary<string, string>();

        public const string GroupSegments = "Segments";
        public const string GroupJunctions = "Junctions";
        public const string GroupResults = "Results";
        public const string GroupSubStation = "SubStation";
        public const string GroupOtherLayers = "Other Layers";
        public const string GroupStructures = "Structures";
        public const string GroupDistributionEquip = "Equipment";
        public const string GroupTrackStation = "Track Stations";
        public const string GroupTrackEdge = "Track Edges";
        public const string GroupTrackJunction = "Track Junctions";
        public const string GroupTrackEquip = "Track Equipment";
        public const string GroupMap = "Map";
        public const string GroupBackGround = "Background";
        public const string GroupDatablock = "Datablock";

        private static readonly string[] s_lineClasses = { "Transmission", "Sub-Transmission", "Primary Distribution", "Secondary Distribution", "Load Distribution", "Street Light" };

        /// <summary>Fills the group maps once; later calls keep them.</summary>
        public static void PopulateLayerGroupNames()
        {
            if (SegmentsGroupEx.Count > 0)
                return;
            foreach (string line in s_lineClasses)
            {
                AddLayer(SegmentsGroupEx, line, GroupSegments);
                AddLayer(JunctionsGroupEx, LORDELINLayerData.GetRealName(line, GroupJunctions), GroupJunctions);
                AddLayer(ResultsGroupEx, LORDELINLayerData.GetRealName(line, GroupResults), GroupResults);
            }
            AddLayer(SegmentsGroupEx, LORDELINLayerData.GetRealName("Unknown", GroupSegments), GroupSegments);
            AddLayer(JunctionsGroupEx, LORDELINLayerData.GetRealName("Unknown", GroupJunctions), GroupJunctions);
            AddLayer(SubStationGroupEx, "Substation", GroupSubStation);
            AddLayer(SubStationGroupEx, LORDELINLayerData.GetRealName("Bus", GroupSubStation), GroupSubStation);
            AddLayer(OtherLayersGroupEx, "Text", GroupOtherLayers);
            AddLayer(OtherLayersGroupEx, "Dimension", GroupOtherLayers);
            foreach (string name in new[] { "Pole", "Manhole", "Vault", "Pad" })
                AddLayer(StructuresGroupEx, name, GroupStructures);
            foreach (string name in new[] { "Transformer", "Switch", "Fuse", "Recloser", "Breaker", "Capacitor", "Regulator", "Load", "Generator", "Meter" })
                AddLayer(DistributionEquipGroupEx, name, GroupDistributionEquip);
            AddLayer(TrackStationGroupEx, "Station", GroupTrackStation);
            AddLayer(TrackEdgeGroupEx, LORDELINLayerData.GetRealName("Track", GroupTrackEdge), GroupTrackEdge);
            AddLayer(TrackJunctionGroupEx, LORDELINLayerData.GetRealName("Track", GroupTrackJunction), GroupTrackJunction);
            foreach (string name in new[] { "Signal", "Track Marker", "Traction Substation", "Section Insulator" })
                AddLayer(TrackEquipGroupEx, name, GroupTrackEquip);
            AddLayer(MapGroupEx, "Map", GroupMap);
            AddLayer(BackGroundGroupEx, "Background", GroupBackGround);
            AddLayer(DatablockGroupEx, "Datablock", GroupDatablock);
        }

        /// <summary>Adds a layer to a group map, and its alias when the grid shows it under another name.</summary>
        private static void AddLayer(Dictionary<string, string> map, string realName, string group)
        {
            map[realName] = group;
            foreach (string alias in new[] { "Unknown", "Track", "Bus" }.Concat(s_lineClasses))
                if (alias != realName && LORDELINLayerData.GetRealName(alias, group) == realName)
                    LayerNameToAlias[realName] = alias;
        }

        private static IEnumerable<string> Concat(this string[] first, string[] second)
        {
            foreach (string s in first) yield return s;
            foreach (string s in second) yield return s;
        }

        /// <summary>"103. Junctions" gives "Junctions"; a name without the prefix is returned as it is.</summary>
        private static string StripGroupPrefix(string strGroup)
        {
            if (strGroup == null)
                return "";
            if (strGroup.Length > 5 && strGroup[3] == '.' && strGroup[4] == ' ' && char.IsDigit(strGroup[0]))
                return strGroup.Substring(5);
            return strGroup;
        }

        private static bool IsGroup(string strGroup, Dictionary<string, string> map, string groupName)
        {
            string name = StripGroupPrefix(strGroup);
            return name == groupName || map.ContainsValue(name);
        }

        public static bool IsResultGroup(string strGroup) { return IsGroup(strGroup, ResultsGroupEx, GroupResults); }
        public static bool IsBackGroundGroup(string strGroup) { return IsGroup(strGroup, BackGroundGroupEx, GroupBackGround); }
        /// <summary>The map layers are shown by zoom level only (no colour or line settings).</summary>
        public static bool IsZoomViewGroup(string strGroup) { return IsGroup(strGroup, MapGroupEx, GroupMap); }
        public static bool IsSubStationGroup(string strGroup) { return IsGroup(strGroup, SubStationGroupEx, GroupSubStation); }
        public static bool IsSegmentGroup(string strGroup) { return IsGroup(strGroup, SegmentsGroupEx, GroupSegments); }
        public static bool IsDatablockGroup(string strGroup) { return IsGroup(strGroup, DatablockGroupEx, GroupDatablock); }
        public static bool IsTractionEquipment(string strGroup) { return IsGroup(strGroup, TrackEquipGroupEx, GroupTrackEquip); }

        /// <summary>Layer numbers above 1000 are the shared bus, bus bar and datablock rows the page adds itself.</summary>
        public static bool IsFakeLayer(int layerNum)
        {
            return layerNum > 1000;
        }

        /// <summary>Display element types of track markers ("TrackMarker", "Track Marker 2", ...).</summary>
        public static bool IsTrackMarker(string strDispElemType)
        {
            return strDispElemType != null && strDispElemType.Replace(" ", "").IndexOf("TrackMarker", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The name shown for a display element type: its words split at capitals ("TrackMarker" gives "Track Marker").</summary>
        public static string GetDispElemName(string strDispElemType)
        {
            if (string.IsNullOrEmpty(strDispElemType))
                return "";
            string type = StripGroupPrefix(strDispElemType);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < type.Length; i++)
            {
                if (i > 0 && char.IsUpper(type[i]) && char.IsLower(type[i - 1]))
                    sb.Append(' ');
                sb.Append(type[i]);
            }
            return sb.ToString();
        }

        public static string GetRealName(string strLayerName, string strGroupName)
        {
            return LORDELINLayerData.GetRealName(strLayerName, strGroupName ?? "");
        }

        public static int GetLineType(string strLineType)
        {
            return LORDELINLayerData.GetLineType(strLineType);
        }

        public static string GetLineType(int nIndex)
        {
            return LORDELINLayerData.GetLineType(nIndex);
        }

        #region Grid groups
        public static GroupsInDetailsCollection GetRootGroups(GridGroupingControl grid)
        {
            if (grid == null)
                return null;
            return grid.Table.TopLevelGroup.Groups;
        }

        /// <summary>The group whose caption, without its "NNN. " prefix, is the name; searched through all levels.</summary>
        public static Group GetGroup(string groupName, GroupsInDetailsCollection groups)
        {
            if (groups == null)
                return null;
            foreach (Group group in groups)
            {
                string category = group.Category == null ? "" : group.Category.ToString();
                if (category == groupName || StripGroupPrefix(category) == groupName)
                    return group;
                Group child = GetGroup(groupName, group.Groups);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>True while some group of the grid is collapsed.</summary>
        public static bool CanExpand(GridGroupingControl grid)
        {
            if (grid == null)
                return false;
            return AnyCollapsed(grid.Table.TopLevelGroup.Groups);
        }

        private static bool AnyCollapsed(GroupsInDetailsCollection groups)
        {
            foreach (Group group in groups)
                if (!group.IsExpanded || AnyCollapsed(group.Groups))
                    return true;
            return false;
        }

        /// <summary>The "Layer Group" of the current cell's record; empty when the cell holds no record.</summary>
        public static string GetGroupOfCurrentCell(GridGroupingControl grid, GridCurrentCell cell)
        {
            Element element = grid.Table.DisplayElements[cell.RowIndex];
            if (element == null || element.ParentRecord == null)
                return "";
            object group = element.ParentRecord.GetValue("Layer Group");
            return group == null ? "" : group.ToString();
        }

        /// <summary>Gives the last visible column the width the others leave free.</summary>
        public static void stretchColumnWidth(GridGroupingControl grid)
        {
            GridTableDescriptor td = grid.TableDescriptor;
            if (td.VisibleColumns.Count == 0)
                return;
            int used = 0;
            for (int i = 0; i < td.VisibleColumns.Count - 1; i++)
                used += td.Columns[td.VisibleColumns[i]].Width;
            int free = grid.ClientSize.Width - used - SystemInformation.VerticalScrollBarWidth;
            GridColumnDescriptor last = td.Columns[td.VisibleColumns[td.VisibleColumns.Count - 1]];
            if (free > last.Width)
                last.Width = free;
        }

        /// <summary>Keeps a numeric cell within [min, max]; a value that is no number takes min.</summary>
        public static void ApplyRange(Record record, string column, float max, float min)
        {
            object value = record.GetValue(column);
            float clamped = Clamp(value, min, max, min);
            bool same = false;
            try
            {
                same = Convert.ToSingle(value) == clamped;
            }
            catch
            {
            }
            if (!same)
                record.SetValue(column, clamped);
        }
        #endregion

        #region Fonts
        /// <summary>
        /// Lets the user pick the font of a record's font cell; a pick sets Font, Font Size and
        /// Dirty. False when the record has no font cell or the dialog is cancelled.
        /// </summary>
        public static bool OnChangeFont(Record rec, GridGroupingControl grid)
        {
            if (rec == null)
                return false;
            IFontCell cell = rec.GetValue("Font") as IFontCell;
            if (cell == null)
                return false;
            using (FontDialog dlg = new FontDialog())
            {
                dlg.Font = new Font(cell.FontFace, cell.FontSize);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                return ApplyFont(rec, grid, dlg.Font.Name, dlg.Font.Size);
            }
        }

        /// <summary>As OnChangeFont(Record, ...) for the record whose font cell has this identifier.</summary>
        public static bool OnChangeFont(int nIdentifier, GridGroupingControl grid)
        {
            foreach (Record rec in grid.Table.Records)
            {
                IFontCell cell = rec.GetValue("Font") as IFontCell;
                if (cell != null && cell.Identifier == nIdentifier)
                    return OnChangeFont(rec, grid);
            }
            return false;
        }

        /// <summary>Writes a font into a record's font cell and marks the record dirty.</summary>
        public static bool ApplyFont(Record rec, GridGroupingControl grid, string face, float size)
        {
            IFontCell cell = rec.GetValue("Font") as IFontCell;
            if (cell == null)
                return false;
            grid.TableControl.BeginUpdate();
            rec.BeginEdit();
            cell.ChangeFont(face, size);
            rec.SetValue("Font", cell);
            rec.SetValue("Font Size", size);
            rec.SetValue("Dirty", true);
            rec.EndEdit();
            grid.TableControl.EndUpdate(true);
            return true;
        }
        #endregion
    }

    /// <summary>A grid cell that holds a font (the layer manager's font cells).</summary>
    public interface IFontCell
    {
        int Identifier { get; }
        string FontFace { get; }
        float FontSize { get; }
        void ChangeFont(string face, float size);
    }
}
