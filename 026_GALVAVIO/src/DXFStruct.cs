/*
 * Converts drawing devices into AutoCAD DXF text: each Insert method turns one device record into
 * group-code and value line pairs (a NODE block reference, open or closed LWPOLYLINE outlines, or
 * an ELLIPSE) and appends them to the shared ms_EntBuilder buffer. Every entity takes a fresh
 * hexadecimal handle from the NewHandle property. Its counter is seeded in the constructor from
 * the GenerateDXF object's template handle, and each issued handle is recorded in handleDict.
 * Private helpers find template items either by whole-line match in the gs_DXF line array or by
 * character offset in the gs_Template2 text. Failures are logged through GenerateDXF.LogMsg and
 * are not thrown to callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NORRITIX_Graphics;
using TELTERIX;
using BeldeLio;

namespace GALVAVIO
{
	public partial class DXFStruct
    {
        /// <summary>
        /// Records every handle text issued by NewHandle. HashSet.Add silently ignores a value that
        /// is already present.
        /// </summary>
        public HashSet<string> handleDict = new HashSet<string>();
        /// <summary>
        /// This structure works very hard to extract standard information from GDev, and
        /// put it into a standard format so that it can be imported into AutoCAD.  In
        /// English, this says that we are going to translate our component into AutoCAD
        /// DXF info.
        /// f.gs_Template is only loaded once. Every time we create a new symbol. We start with the
        /// template and add our new entities to it.  When we get finished adding entities, we set
        /// f.gs_Template to f.gs_OutputDXF, and then clear this structure. 
        /// </summary>
        #region Constants

        const string mk_HANDSEED = "$HANDSEED";
        const string mk_LIMMAX = "$LIMMAX";
        const string mk_BLOCKS = "BLOCKS";
        const string mk_BLOCK = "BLOCK";
        const string mk_ENDSEC = "ENDSEC";
        const string mk_TABLES = "TABLES";
        const string mk_BLOCK_RECORD = "BLOCK_RECORD";
        const string mk_ENDTAB = "ENDTAB";
        const string mk_LWPOLYLINE = "LWPOLYLINE";

        const int mk_POINTS_PER_INCH = 100;
        const string mk_ConWidth = "0.1";
        const string mk_10 = "10";
        const string mk_20 = "20";
        const string mk_60 = "60";
        const string mk_62 = "62";
        const string mk_70 = "70";
        const string mk_90 = "90";
        const int mk_ETAPEXTENT = 5000;
        const string mk_ModName = "DXFStruct: ";
        /// <summary>
        /// CRLF terminator written after every group code and every value. GetDXFCharPosNum also
        /// wraps search items in it so that only whole lines match.
        /// </summary>
        const string vbNewLine = "\r\n";
        const string vbTab = "\t";
        const string vbLf = "\r";
        /// <summary>
        /// Single-precision approximation, so the ellipse end parameter 2 * PI is written as about
        /// 6.28318 rather than full double-precision 2π.
        /// </summary>
        const float PI = 3.14159F;
        #endregion

        #region Internally Constants
        public double DBLOCK_MIN_ZOOM_SCALE = 0.015625;    //This is the default ETAP one scale
        public double DBLOCK_MAX_ZOOM_SCALE = 7.25;        //This is the default to prevent too much
                                                           //strokes to be drawn. 
        private string ms_DXFTemplatePath, ms_ETAPDXFPath, ms_CompName, ms_DevIIDs;

        private DXFTypeTag m_DwgType;                       //Type of the drawing file: main or subnotation drawing

        /// <summary>
        /// Shared output buffer for all entities. Each Insert method builds its entity in a local
        /// builder and appends it here only once every line has been formatted.
        /// </summary>
        private StringBuilder ms_EntBuilder;
        /// <summary>
        /// Next handle to issue. NewHandle formats it as hex and then increments it; a value of
        /// zero or less means no handle is available.
        /// </summary>
        private long ml_NewHandle;
        private double md_DwgScale;
        /// <summary>
        /// Upper bound for the forward scan in GetDXFLineNum. The constructor sets it to zero.
        /// </summary>
        private long ml_NumOfDXFLines;    //m_DXF.gs_DXF.Length-1

        private float ml_PixelsPerInch;

        double md_PinX, md_PinY;    // drawing origin. 

        /// <summary>
        /// The eight linetype names assigned in the constructor.
        /// </summary>
        string[] m_Linetype;

        /// <summary>
        /// Owning generator. It supplies the template text and line array, the starting handle,
        /// pixels per inch and the logger that every method here reports through.
        /// </summary>
        protected GenerateDXF m_DXF;
        protected NortaNo m_GU;
        protected NORRITIX_GenUtils m_GenUtils;
        protected long[] m_ColorMapping;
        private string[] m_blockLines;
        private string[] m_cleanBlockLines;
        private StringBuilder m_blockTableRecords;
        private StringBuilder m_blockDefintions;
        private ArrayList m_BlocksAlreadyIncluded;
        #endregion
        /// <summary>
        /// Copies helpers and settings from the generator, falling back to new helper objects when
        /// the generator has none. Throws ArgumentNullException if dxf is null, before any field is
        /// set.
        /// </summary>
        public DXFStruct(GenerateDXF dxf)
        {
            if (dxf == null)
            {
                throw new ArgumentNullException("GenerateDXF dxf", "Argument dxf can't be null!");
            }

            this.m_DXF = dxf;
            this.m_GU = this.m_DXF.GU;
            if (this.m_GU == null)
            {
                // Fallback helper used when the generator provides none, so later calls such as
                // CXmlDouble and CXmlString still have an object to work with.
                this.m_GU = new NortaNo();
                this.m_GU.NORRITIXVersion = "5.0";
            }

            this.m_GenUtils = this.m_DXF.GenUtils;
            if (this.m_GenUtils == null)
            {
                this.m_GenUtils = new BeldeLio.NORRITIX_GenUtils(this.m_GU);
            }

            ms_DXFTemplatePath = "";
            ms_ETAPDXFPath = "";
            ms_CompName = "";
            ms_DevIIDs = "";

            ms_EntBuilder = new StringBuilder();
            // The seed text is parsed as base 16. If the result is zero or less, every NewHandle
            // read logs an error and returns an empty string.
            ml_NewHandle = Convert.ToInt64(this.m_DXF.gs_TemplateHandle + 1000, 16);
            ml_NumOfDXFLines = 0;

            md_DwgScale = 10.0;

            m_DwgType = DXFTypeTag.MainDwg;

            md_PinX = 0.0;
            // PinX starts at 0 and PinY at 10, but the PinX getter adds 10 before returning, so
            // the first read gives 10.
            md_PinY = 10.0;

            // Initial value comes from the generator; the write-only PixelsPerInch property can
            // replace it later.
            ml_PixelsPerInch = this.m_DXF.PixelsPerInch;

            this.BuildColorMapping();

            m_blockTableRecords = new StringBuilder();
            m_blockDefintions = new StringBuilder();

            m_BlocksAlreadyIncluded = new ArrayList();

            m_Linetype = new string[] { "BORDER", "CENTER", "DASHDOT", "DASHED", "DIVIDE", "DOT", "HIDDEN", "PHANTOM" };
        }

        /// <summary>
        /// Finalizer only drops the three references; it releases nothing else.
        /// </summary>
        ~DXFStruct()
        {
            this.m_GU = null;
            this.m_GenUtils = null;
            this.m_DXF = null;
            
        }

        #region Properties

        /// <summary>
        /// Write-only: there is no getter, so the value can only be read inside this class.
        /// </summary>
        public float PixelsPerInch
        {
            set { ml_PixelsPerInch = value; }
        }

        /// <summary>
        /// Each read moves the origin by 10, so successive reads return 10, 20, 30 and so on.
        /// Reading it in a debugger or log also advances it.
        /// </summary>
        public double PinX
        {
            get 
            { 
                md_PinX += 10.0;
                return md_PinX; 
            }
        }

        public double PinY
        {
            get { return md_PinY; }
        }

        public double DwgScale
        {
            get { return md_DwgScale; }
            set { md_DwgScale = value; }
        }

        public DXFTypeTag DwgType
        {
            get { return m_DwgType; }
            set { m_DwgType = value; }
        }

        public string DXFTemplatePath
        {
            get { return ms_DXFTemplatePath; }
            set { ms_DXFTemplatePath = value; }
        }

        public string ETAPDXFPath
        {
            get { return ms_ETAPDXFPath; }
            set { ms_ETAPDXFPath = value; }
        }

        public string CompName
        {
            get { return ms_CompName; }
            set { ms_CompName = value; }
        }

        public string DevIIDs
        {
            get { return ms_DevIIDs; }
            set { ms_DevIIDs = value; }
        }

        /// <summary>
        /// Each read consumes a handle. For example, a counter of 255 returns "ff" and leaves the
        /// counter at 256. Read it exactly once per entity.
        /// </summary>
        public string NewHandle
        {
            get
            {
                string ls = "";

                // The counter is zero or less only when the constructor seeded it that way. In
                // that case nothing is issued and the empty string is written as the handle.
                if (ml_NewHandle > 0)
                {
                    ls = String.Format("{0:x}", ml_NewHandle);
                    handleDict.Add(ls);
                    ml_NewHandle++;
                }                
                else
                {
                    string as_Msg = "Handle not available. Path for template file is not set.";
                    this.m_DXF.LogMsg(as_Msg, false, true);
                }

                return ls;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Function to find the next value for the handle. 
        /// </summary>
        private string GetDXFHandSeed(string sItem)
        {
            long ll_LCount;
            string ls_Seed = "";

            // Finds the header variable's line in gs_DXF and returns the value two lines below it,
            // skipping the group-code line in between. Returns an empty string if the variable is
            // missing.
            ll_LCount = this.GetDXFLineNum(sItem);
            // A match at index 0 is treated the same as not found.
            if (ll_LCount > 0)
            {
                ls_Seed = this.m_DXF.gs_DXF[ll_LCount + 2].Trim();
            }
            else
            {
                string ls_Msg;
                ls_Msg = String.Format("{0}Get NewHandle:  Unable to find the item {1}.", mk_ModName, sItem);
                this.m_DXF.LogMsg(ls_Msg, false, true);
            }

            return ls_Seed;
        }

        /// <summary>
        /// Searches the gs_Template2 text and returns the character offset of the match, or -1
        /// after logging. For wrapped items, the offset points at the leading CRLF, not at the
        /// item's first character.
        /// </summary>
        private long GetDXFCharPosNum(string sItem, long StartIndex, bool SearchForward)
        {
            string ls_Msg, ls_Item;
            long ll_LNum;
            long ll_RetVal=-1;

            // Wrapping the trimmed item in CRLF on both sides makes only a whole line match. For
            // example, "\r\nBLOCK\r\n" cannot match inside BLOCKS or BLOCK_RECORD. A newline token
            // itself is searched unwrapped.
            if ((sItem != vbNewLine) && (sItem != "\n") && (sItem != "\r"))
            {
                ls_Item = String.Format("{0}{1}{2}", vbNewLine, sItem.Trim(), vbNewLine);
            }
            else
            {
                ls_Item = sItem;
            }
            // find the template item

            // Extent of search
            if (StartIndex < 0)
            {
                ll_LNum = 0;
            }
            else
            {
                ll_LNum = StartIndex;
            }

            if (SearchForward)
            {
                // StartIndex is cast to int, and a negative start is first clamped to 0.
                ll_LNum = this.m_DXF.gs_Template2.IndexOf(ls_Item, (int)ll_LNum);
            }
            else
            {
                // A backward search looks for the last occurrence that starts at or before the
                // start offset.
                ll_LNum = this.m_DXF.gs_Template2.LastIndexOf(ls_Item, (int)ll_LNum);
            }

            if (ll_LNum < 0)
            {
                ls_Msg = String.Format("Unable to find the Item {0}.", sItem);
                ls_Msg = String.Format("{0}GetDXFCharPosNum: {1}", mk_ModName, ls_Msg);
                this.m_DXF.LogMsg(ls_Msg, false, true);
            }

            ll_RetVal = ll_LNum;
            return ll_RetVal;
        }

        /// <summary>
        /// Forward search from the given offset.
        /// </summary>
        private long GetDXFCharPosNum(string sItem, long StartIndex)
        {
            return GetDXFCharPosNum(sItem, StartIndex, true);
        }

        /// <summary>
        /// Forward search from the start of the template text.
        /// </summary>
        private long GetDXFCharPosNum(string sItem)
        {
            return GetDXFCharPosNum(sItem, -1, true);
        }

        /// <summary>
        /// Linear scan of the gs_DXF lines for the first line whose trimmed, upper-cased text
        /// equals the item. Returns its index, or -1 after logging a message.
        /// </summary>
        private long GetDXFLineNum(string sItem, long StartIndex, bool SearchForward)
        {
            long ll_RetVal=-1;
            bool lb_Found = false;
            long lmin, lmax, li;
            int ldir;
            string ls_Msg;

            if (SearchForward)
            {
                // A forward scan runs from the start index towards ml_NumOfDXFLines - 1; a
                // backward scan runs towards index 0.
                lmin = StartIndex < 0 ? 0 : StartIndex;
                lmax = ml_NumOfDXFLines - 1;
                ldir = 1;
            }
            else
            {
                lmin = StartIndex < 0 ? 0 : StartIndex;
                lmax = 0;
                ldir = -1;
            }

            for (li = lmin; li != lmax; li += ldir)
            {
                // Indexes outside gs_DXF are skipped rather than throwing.
                if (li >= 0 & li < this.m_DXF.gs_DXF.Length)
                {
                    // The comparison uses en-US upper-casing on both sides, so "block" matches
                    // "BLOCK" and surrounding spaces are ignored.
                    if (this.m_DXF.gs_DXF[li].Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false))
                        == sItem.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)))
                    {
                        lb_Found = true;
                        ll_RetVal = li;
                        break;
                    }
                }
            }

            if (!lb_Found)
            {
                ls_Msg = String.Format("Unable to find the Item {0}.", sItem);
                ls_Msg = String.Format("{0}GetDXFLineNum: {1}", mk_ModName, ls_Msg);
                this.m_DXF.LogMsg(ls_Msg, false, true);
            }

            return ll_RetVal;
        }

        /// <summary>
        /// Forward scan from the given line.
        /// </summary>
        private long GetDXFLineNum(string sItem, long StartIndex)
        {
            return GetDXFLineNum(sItem, StartIndex, true);
        }

        /// <summary>
        /// Forward scan from the first line.
        /// </summary>
        private long GetDXFLineNum(string sItem)
        {
            return GetDXFLineNum(sItem, -1, true);
        }

        /// <summary>
        /// Writes an INSERT entity that places the NODE block at the device's location, scaled by
        /// its symbol size.
        /// </summary>
        public void InsertNode(NORRITIX_GDev1 Dev)
        {
            StringBuilder entBuilder = new StringBuilder();
            string ls_Msg = "";
            try
            {
                // If the NODE block record cannot be set up, nothing is written and no handle is
                // consumed.
                if (!UpdateBlockRecords("NODE"))
                    return;

                string ls_LocX;
                string ls_LocY;
                string ls_Scale;

                // The boundary index is used only as the second argument to
                // getBlockHeightAndWidth.
                int reStartIndex = identifyBlockBoundary("NODE");

                getBlockHeightAndWidth("NODE", reStartIndex);


                // The block scale is symbol size plus one before ApplyScale. For example,
                // SymbolSize "2" passes 3.
                ls_Scale = ApplyScale(m_GU.CXmlDouble(Dev.SymbolSize)+1);
                ls_LocX = ApplyScale(Dev.LocX);
                // Every Y value in this file passes false as the second ApplyScale argument, while
                // X values use the single-argument form.
                ls_LocY = ApplyScale(Dev.LocY, false);

                // Each DXF item is two lines: the group code, then its value. 0 starts a new
                // entity.
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "INSERT", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "5", vbNewLine);
                // Consumes one handle. If a later line throws, that handle stays used even though
                // the entity is never written.
                entBuilder.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                // Every entity in this file is written with the fixed owner handle 1F under group
                // code 330.
                entBuilder.AppendFormat("{0}{1}", "330", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "1F", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "8", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                
                // Colour code 62 carries the device colour converted by ACADColor. Code 60 carries
                // Dev.Hidden as-is.
                entBuilder.AppendFormat("{0}{1}", mk_62, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.Color)), vbNewLine);

                entBuilder.AppendFormat("{0}{1}", mk_60, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", Dev.Hidden, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "AcDbBlockReference", vbNewLine);

                // Group 2 names the referenced block, which must match the block that
                // UpdateBlockRecords set up.
                entBuilder.AppendFormat("{0}{1}", "2", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "NODE", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_LocX, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_LocY, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "30", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                // The same scale is used for X (41) and Y (42). Z scale (43) and rotation (50) are
                // written as 0.
                entBuilder.AppendFormat("{0}{1}", "41", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_Scale, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "42", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_Scale, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "43", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "50", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                
                // The entity reaches the shared buffer only after all of its lines are built, so a
                // failure leaves no partial entity behind.
                ms_EntBuilder.Append(entBuilder.ToString());
            }
            catch (Exception e)
            {
                // Exceptions are logged with their source and message and are not rethrown.
                ls_Msg = String.Format("{0}: {1}", e.Source, e.Message);
                ls_Msg = String.Format("{0}InsertNode: {1}", mk_ModName, ls_Msg);
                this.m_DXF.LogMsg(ls_Msg, false, true);
            }
        }
        /// <summary>
        /// Appends a bus in DXF format 
        /// </summary>
        /// <param name="Dev">the ET Bus component</param>
        public void InsertBus(NORRITIX_GDev1 Dev)
        {
            StringBuilder entBuilder = new StringBuilder();
            string ls_Msg = "";
            try
            {
                // Draws the bus as a two-vertex open polyline whose constant width comes from the
                // symbol size.
                string ls_x1, ls_y1, ls_x2, ls_y2;
                // The width is a quarter of symbol size plus one. For example, SymbolSize "3"
                // gives 1 before scaling.
                string ls_Width= ApplyScale((m_GU.CXmlDouble(Dev.SymbolSize)+1)/4);
                // Orientation is compared as trimmed text, so only the exact strings 0, 180, 90
                // and 270 are accepted. "90.0" falls to the error branch.
                if (Dev.Orientation.Trim() == "0" || Dev.Orientation.Trim() == "180")
                {
                    // Horizontal bus: from the left X to the right X at the device's Y.
                    ls_x1 = ApplyScale(Dev.LocL);
                    ls_x2 = ApplyScale(Dev.LocR);
                    ls_y1 = ApplyScale(Dev.LocY, false);
                    ls_y2 = ls_y1;
                }
                else if (Dev.Orientation.Trim() == "90" || Dev.Orientation.Trim() == "270")
                {
                    // Vertical bus: fixed at the left X, from the top Y to the bottom Y.
                    ls_x1 = ApplyScale(Dev.LocL);
                    ls_y1 = ApplyScale(Dev.LocT, false);
                    ls_x2 = ApplyScale(Dev.LocL);
                    ls_y2 = ApplyScale(Dev.LocB, false);
                }
                else
                {
                    // The specific message is kept in ls_Msg so the catch block logs it, for
                    // example "Invalid Orientation: 45", instead of the generic exception text.
                    ls_Msg = String.Format("Invalid Orientation: {0}", Dev.Orientation);
                    throw new Exception("Invalid Orientation");
                }

                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "5", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "330", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "1F", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "8", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                entBuilder.AppendFormat("{0}{1}", mk_62, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.Color)), vbNewLine);

                entBuilder.AppendFormat("{0}{1}", mk_60, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", Dev.Hidden, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
                // 90 gives the vertex count (2), 70 flag 0 leaves the polyline open, and 43 sets
                // its constant width.
                entBuilder.AppendFormat("{0}{1}", mk_90, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "2", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_70, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", "43", vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_Width, vbNewLine);

                entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_x1, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_y1, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_x2, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                entBuilder.AppendFormat("{0}{1}", ls_y2, vbNewLine);

                ms_EntBuilder.Append(entBuilder.ToString());
            }
            catch (Exception e)
            {
                // A message set before the throw takes priority over the exception's own text.
                if (ls_Msg.Length == 0)
                {
                    ls_Msg = String.Format("{0}: {1}", e.Source, e.Message);
                }
                ls_Msg = String.Format("{0}InsertBus: {1}", mk_ModName, ls_Msg);
                this.m_DXF.LogMsg(ls_Msg, false, true);
            }
        }

        /// <summary>
        /// Writes the border of a text box as a rectangle, a point polyline or an ellipse, chosen
        /// by BorderStyle. It adds a hatch fill when the background colour calls for one.
        /// </summary>
        public void InsertTextBox(NORRITIX_GDev1 Dev)
        {
            StringBuilder entBuilder = new StringBuilder();
            string ls_Msg = "";
            try
            {
                // The corners are scaled once here and reused by the outline and by the hatch
                // call. The suffixed copies hold the same values as their plain counterparts.
                string ls_L = ApplyScale(Dev.LocL);
                string ls_T = ApplyScale(Dev.LocT, false);
                string ls_R = ApplyScale(Dev.LocR);
                string ls_T1 = ApplyScale(Dev.LocT, false);
                string ls_R1 = ApplyScale(Dev.LocR);
                string ls_B = ApplyScale(Dev.LocB, false);
                string ls_L1 = ApplyScale(Dev.LocL);
                string ls_B1 = ApplyScale(Dev.LocB, false);

                // The background colour decides whether a fill is added. The border colour is
                // written on the outline itself.
                long lColor = ACADColor(Dev.BorderBkColor);
                // The border width is a quarter of BorderWeight before scaling. For example, a
                // weight of 2 gives 0.5.
                string ls_BW = ApplyScale(m_GU.CXmlDouble(Dev.BorderWeight) / 4);

                // Style names are compared upper-case. A style not listed here writes no outline
                // and no fill, and an empty string is appended to the buffer.
                switch (Dev.BorderStyle.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)))
                {
                    // RECTANGLE and ROUNDRECTANGLE share this branch and produce the same
                    // four-corner outline.
                    case "RECTANGLE":
                    case "ROUNDRECTANGLE":
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "5", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "330", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "1F", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "8", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_62, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.BorderColor)), vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_60, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_90, vbNewLine);
                        // Four vertices with flag 1, so the polyline closes back from the last
                        // vertex to the first.
                        entBuilder.AppendFormat("{0}{1}", "4", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_70, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "1", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "43", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_BW, vbNewLine);

                        // Vertices go top-left, top-right, bottom-right, bottom-left.
                        entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_L, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_T, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_R, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_T1, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_R1, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_B, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_L1, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_B1, vbNewLine);

                        // A fill is added only when ACADColor returns a value other than 7 or 0.
                        if (lColor != 7 && lColor != 0)
                        {
                            // The hatch receives the raw BorderBkColor number, not the ACADColor
                            // result used in the test above.
                            InsertHatchToFillTextBox(Dev.BorderStyle, m_GU.CXmlLong(Dev.BorderBkColor), ls_L, ls_T, ls_R, ls_T1, ls_R1, ls_B, ls_L1, ls_B1);
                        }

                        break;
                    // Free-form outline taken from the device's point list, left open (flag 0).
                    case mk_LWPOLYLINE:
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "5", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "330", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "1F", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "8", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_62, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.BorderColor)), vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_60, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_90, vbNewLine);
                        // The vertex count comes from NumOfPoints, while the vertices written
                        // below come from the Points array.
                        entBuilder.AppendFormat("{0}{1}", Dev.NumOfPoints, vbNewLine); 
                        entBuilder.AppendFormat("{0}{1}", mk_70, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "43", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_BW, vbNewLine);

                        // With no points, only the polyline header is written.
                        if (Dev.NumOfPoints > 0)
                        {
                            NORRITIX_Point1[] pts = Dev.Points;
                            for (int i = 0; i < pts.Length; i++)
                            {
                                string lsx = ApplyScale(pts[i].X);
                                string lsy = ApplyScale(pts[i].Y, false);
                                entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                                entBuilder.AppendFormat("{0}{1}", lsx, vbNewLine);
                                entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                                entBuilder.AppendFormat("{0}{1}", lsy, vbNewLine);
                            }
                        }

                        // The fill still uses the box corners, not the polyline's own points.
                        if (lColor != 7 && lColor != 0)
                        {
                            InsertHatchToFillTextBox(Dev.BorderStyle, m_GU.CXmlLong(Dev.BorderBkColor), ls_L, ls_T, ls_R, ls_T1, ls_R1, ls_B, ls_L1, ls_B1);
                        }
                        break;
                    // Fits an ellipse inside the scaled box. The centre is the midpoint of each
                    // side pair, and the longer half-extent becomes the major axis.
                    case "ELLIPSE":
                        // Example: L=0, R=4, T=2, B=0 gives the centre (2, 1).
                        string ls_CX = m_GU.CXmlString((m_GU.CXmlSingle(ls_L) + m_GU.CXmlSingle(ls_R)) / 2);
                        string ls_CY = m_GU.CXmlString((m_GU.CXmlSingle(ls_T) + m_GU.CXmlSingle(ls_B)) / 2);
                        bool isMajorHorizontal;
                        string ls_SCX, ls_SCY, ls_MinorAxisRatio;

                        float majorAxisLen = (m_GU.CXmlSingle(ls_R) - m_GU.CXmlSingle(ls_L)) / 2;
                        float minorAxisLen = (m_GU.CXmlSingle(ls_T) - m_GU.CXmlSingle(ls_B)) / 2;
                        // With the example box, the half width 2 exceeds the half height 1, so the
                        // major axis is horizontal.
                        if (majorAxisLen > minorAxisLen)
                        {
                            isMajorHorizontal = true;
                        }
                        else
                        {
                            isMajorHorizontal = false;
                        }
                        if (isMajorHorizontal)
                        {
                            // Horizontal major axis: the endpoint offset is (half width, 0) and
                            // the ratio is height / width. The example gives (2, 0) and 0.5.
                            ls_SCX = m_GU.CXmlString((m_GU.CXmlSingle(ls_R) - m_GU.CXmlSingle(ls_L)) / 2);
                            ls_SCY = "0";
                            ls_MinorAxisRatio = m_GU.CXmlString(Math.Abs((m_GU.CXmlSingle(ls_T) - m_GU.CXmlSingle(ls_B)) / (m_GU.CXmlSingle(ls_R) - m_GU.CXmlSingle(ls_L))));

                        }
                        else
                        {
                            // Equal extents also take this branch: the axis becomes vertical and
                            // the ratio is 1.
                            ls_SCX = "0";
                            ls_SCY = m_GU.CXmlString((m_GU.CXmlSingle(ls_T) - m_GU.CXmlSingle(ls_B)) / 2);
                            ls_MinorAxisRatio = m_GU.CXmlString(Math.Abs((m_GU.CXmlSingle(ls_R) - m_GU.CXmlSingle(ls_L)) / (m_GU.CXmlSingle(ls_T) - m_GU.CXmlSingle(ls_B))));

                        }

                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "ELLIPSE", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "5", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "330", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "1F", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "8", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "100", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "AcDbEllipse", vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_62, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.BorderColor)), vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_CX, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_CY, vbNewLine);

                        // Codes 11 and 21 give the major-axis endpoint relative to the centre, not
                        // an absolute point.
                        entBuilder.AppendFormat("{0}{1}", "11", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_SCX, vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "21", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_SCY, vbNewLine);

                        // Code 40 is the ratio of the minor to the major axis.
                        entBuilder.AppendFormat("{0}{1}", "40", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", ls_MinorAxisRatio, vbNewLine);

                        entBuilder.AppendFormat("{0}{1}", "41", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", "0", vbNewLine); //start parameter  

                        // Start parameter 0 and end parameter 2 * PI draw the full ellipse.
                        entBuilder.AppendFormat("{0}{1}", "42", vbNewLine);
                        entBuilder.AppendFormat("{0}{1}", m_GU.CXmlString(2 * PI), vbNewLine); //end parameter  

                        if (lColor != 7 && lColor != 0)
                        {
                            // For ellipses, the hatch receives the centre, the axis offset and the
                            // ratio in the argument slots that carry corners for the other styles.
                            // The remaining slots are left empty.
                            InsertHatchToFillTextBox(Dev.BorderStyle, m_GU.CXmlLong(Dev.BorderBkColor), ls_CX, ls_CY, ls_SCX, ls_SCY, ls_MinorAxisRatio, "", "", "");
                        }

                        break;
                }
                // Appended even when the style matched nothing, in which case the text is empty.
                ms_EntBuilder.Append(entBuilder.ToString());
            }
            catch (Exception e)
            {
                if (ls_Msg.Length == 0)
                {
                    ls_Msg = String.Format("{0}: {1}", e.Source, e.Message);
                }
                ls_Msg = String.Format("{0}InsertTextBox: {1}", mk_ModName, ls_Msg);
                // Errors are logged and swallowed, so the caller carries on with the next device.
                this.m_DXF.LogMsg(ls_Msg);
            }
        }

        #endregion
    }
}
