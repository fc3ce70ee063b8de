/*
 * Draws a bordered title block on a graph: a title band across the top, two tab-aligned columns of
 * rows below it, and wrapping bottom rows. The band has left and right boxes that hold text or a
 * logo image, with centered title text between them. SetProperties builds five ForcedStringSet
 * text holders from a CLegendProperties object, binds them to the owner and calls
 * ApplyPropertyChanges, which loads the logos and triggers OnLayoutChanged. OnLayoutChanged
 * filters rows by the show flags, measures the tab columns into leftTabStops and rightTabStops,
 * and sets the control height; OnPaint reuses those tab stops. Screen paints cache the size of "W"
 * in each font so that later print and preview paints can scale the fonts to match the screen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Title block legend drawn on a graph.
    /// </summary>
    public class Legend : GraphComponent
    {
        #region Member Variables
        private System.ComponentModel.Container components;			// required designer variable
        // Variables
        protected ForcedStringSet titleText;							// Title container
        protected ForcedStringSet leftText;							// Left container
        protected ForcedStringSet rightText;						// Right container
        protected ForcedStringSet bottomText;						// Bottom container
        protected ForcedStringSet tagText;							// Tag container
        /// <summary>
        /// Created in SetProperties to forward template-change notifications to all five text sets
        /// through SetDisplayValue; handed out by GetBackAlpha.
        /// </summary>
        internal PropertyChangedHandler renderer;
        /// <summary>
        /// Per-column widths from MeasureColumnWidths, recomputed in OnLayoutChanged and used again
        /// as tab stops in OnPaint; null until the first full layout.
        /// </summary>
        protected float[] leftTabStops;
        protected float[] rightTabStops;
        /// <summary>
        /// Loaded from file in ApplyPropertyChanges and disposed there before each reload; stays
        /// null when the path is empty or the file is missing.
        /// </summary>
        protected Image rightLogo;
        protected Image leftLogo;
        protected CLegendProperties properties;
        /// <summary>
        /// Size of "W" in each font, taken during the last screen paint; while still SizeF.Empty,
        /// print scaling leaves that font unchanged.
        /// </summary>
        protected SizeF cachedMainFontSize = SizeF.Empty;
        protected SizeF cachedTagFontSize = SizeF.Empty;
        /// <summary>
        /// Measured with TopFont, the header font, while cachedValueFontSize holds the TitleFont
        /// measure; OnPaint pairs them the same way when scaling.
        /// </summary>
        protected SizeF cachedTitleFontSize = SizeF.Empty;
        protected SizeF cachedValueFontSize = SizeF.Empty;
        /// <summary>
        /// Padding used for insets inside the boxes, the gap before the bottom rows and the side
        /// margins of the bottom block.
        /// </summary>
        private static readonly int InterspaceWidthHeight = 5;
        /// <summary>
        /// Fixed height of the title band; OnLayoutChanged reserves it in the height total and
        /// OnPaint draws the three title boxes at this height.
        /// </summary>
        private static readonly int TitleHeight = 40;
        /// <summary>
        /// Shared zero-length array used to clear tab stops when the right column has none, so the
        /// left column's stops are not carried over.
        /// </summary>
        private static float[] EmptyTabstops = new float[0];
        #endregion

        /// <summary>
        /// The text sets and properties stay null until SetProperties runs; OnPaint and
        /// OnLayoutChanged check properties for null in the meantime.
        /// </summary>
        public Legend()
        {
        }

        #region IDisposable Implementation
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal and only if a container
            // exists; base disposal runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            // 
            // CLegend
            // 
            this.Name = "CLegend";
            this.Size = new System.Drawing.Size(360, 110);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Legend_Paint);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Legend_Layout);

        }


        /// <summary>
        /// Update the image after properties are changed.
        /// </summary>
        public override void ApplyPropertyChanges()
        {
            // Old images are disposed before new ones load, which frees their memory and the file
            // locks Image.FromFile holds; clearing the fields means a failed reload leaves no logo
            // rather than a disposed one.
            if (null != leftLogo)
                leftLogo.Dispose();
            if (null != rightLogo)
                rightLogo.Dispose();
            leftLogo = null;
            rightLogo = null;
            // A blank date is filled from the owner's Today value; without an owner it stays
            // blank.
            if (0 == properties.m_Date.Length && null != owner)
            {
                properties.m_Date = owner.Today;
            }
            if (0 < properties.m_LeftLogo.Length
                || 0 < properties.m_RightLogo.Length)
            {
                // Relative logo paths are resolved against this folder; with no owner or an empty
                // project path it stays an empty string.
                string szWorkProjectFolder = string.Empty;
                if (null != owner)
                {
                    szWorkProjectFolder = owner.CurrentProject.GetProjectPath();
                    if (0 < szWorkProjectFolder.Length)
                    {
                        // Only the directory part of the project path serves as the base for logo
                        // paths.
                        szWorkProjectFolder = Path.GetDirectoryName(szWorkProjectFolder);
                    }
                }

                if (0 < properties.m_LeftLogo.Length)
                {
                    string szWorkPicturePath = FileAndPropertyHelper.ResolveFilePath(properties.m_LeftLogo, szWorkProjectFolder);

                    // A logo whose file doesn't exist is skipped, so the field stays null and
                    // OnPaint leaves that box empty.
                    if (File.Exists(szWorkPicturePath))
                    {
                        leftLogo = Image.FromFile(szWorkPicturePath);
                    }
                }
                if (0 < properties.m_RightLogo.Length)
                {
                    string szWorkPicturePath = FileAndPropertyHelper.ResolveFilePath(properties.m_RightLogo, szWorkProjectFolder);

                    if (File.Exists(szWorkPicturePath))
                    {
                        rightLogo = Image.FromFile(szWorkPicturePath);
                    }
                }
            }

            // Relayout applies the current show flags and fonts before Invalidate forces a
            // repaint.
            OnLayoutChanged();

            Invalidate();
        }

        /// Returns the native ForeColor.
        public Color GetProperties() {return base.ForeColor;}

        /// Sets the native ForeColor.
        public void ApplyBackColor(Color value) {base.ForeColor = value;}

        /// 
        /// return the maximum tab sizes for each column for all rows
        /// 
        protected float[] MeasureColumnWidths(Graphics g, ForcedStringSet rowMgr, 
            Font font, StringFormat stringFormat )
        {
            // Calculate max tabstops for any given column
            ArrayList maxTabs = new ArrayList();
            // Each line is split on tabs and every cell is measured without wrapping; the result
            // keeps the widest cell for each column index. Example: rows "A\tBB" and "CCC\tD" give
            // [width of "CCC", width of "BB"]. Short rows add nothing to later columns, and a set
            // with no lines yields an empty array.
            for ( int i=0; i<rowMgr.FormatTextLines.Length; i++ )
            {
                String[] row = rowMgr.FormatTextLines[i].Split("\t".ToCharArray());

                for ( int col=0; col<row.Length; col++ )
                {
                    SizeF measure = g.MeasureString( row[col], font , this.Width, stringFormat);
                    // A column index is added the first time any row reaches it; later rows can
                    // only widen it.
                    if ( maxTabs.Count<=col )
                        maxTabs.Add((float)measure.Width);
                    else if ( ((float)maxTabs[col])<measure.Width )
                        maxTabs[col] = measure.Width;
                }
            }
            // The ArrayList holds boxed floats, so CopyTo unboxes them into a float array in
            // column order.
            float[] floats = new float[maxTabs.Count];
            maxTabs.CopyTo(floats,0);
            return floats;
        }
        /// <summary>
        /// Recomputes row visibility, the tab columns and the needed height. Height is two
        /// paddings, plus the title band, plus the taller column block, plus the bottom block and
        /// one more padding when there is bottom text. Example: 10 + 40 + max(48.5, 30) + 16 + 5 =
        /// 119.5, rounded up to 120.
        /// </summary>
        public override void OnLayoutChanged()
        {
            // Measuring is skipped while there is no owner, during ephemeral changes or screen
            // updating, or before properties are set; invalidation and the base call still happen.
            if (null != owner && !owner.EphemeralChanging
                && !owner.ScreenUpdating && null != properties)
            {
                // Show flags are applied before any measuring so that the sizes follow the current
                // visibility settings.
                this.ApplyTagVisibility(titleText);
                this.ApplyTagVisibility(leftText);
                this.ApplyTagVisibility(rightText);
                this.ApplyTagVisibility(bottomText);
                this.ApplyTagVisibility(tagText);

                // Measurement uses a Graphics for the owner's window so that sizes match screen
                // rendering; it is disposed once measuring is done.
                Graphics g = Graphics.FromHwnd(owner.Handle);

                StringFormat stringFormat = 
                    new StringFormat(StringFormatFlags.NoWrap);
                stringFormat.Alignment = StringAlignment.Near;
                // Both columns are measured with LeftFont, the same font OnPaint uses for both
                // columns through rowFont.
                leftTabStops = MeasureColumnWidths(g, 
                    leftText, properties.LeftFont, stringFormat);
                rightTabStops = MeasureColumnWidths(g, 
                    rightText, properties.LeftFont, stringFormat);
                // StringFormat tab stops are offsets from the previous stop, so the per-column
                // widths start each column right after the widest cell of the one before.
                if ( null!=leftTabStops && 0<leftTabStops.Length )
                    stringFormat.SetTabStops(0, leftTabStops);
                // Get the default single-line size
                SizeF leftRowSize = leftText.MeasureDisplay(g, 
                    this.Width, stringFormat);
                // The right stops replace the left ones on the shared format; the empty array
                // clears them so the right block isn't measured with the left columns.
                if ( null!=rightTabStops && 0<rightTabStops.Length )
                    stringFormat.SetTabStops(0, rightTabStops);
                else
                    stringFormat.SetTabStops(0, Legend.EmptyTabstops);
                // Get the default single-line size
                SizeF rightRowSize = rightText.MeasureDisplay(g, 
                    this.Width, stringFormat);
                // The bottom text is measured with wrapping, within the width less both side
                // paddings, which is the area OnPaint draws it into.
                StringFormat sfBottom = new StringFormat();
                sfBottom.Alignment = StringAlignment.Near;
                sfBottom.LineAlignment = StringAlignment.Near;
                SizeF puSize = bottomText.MeasureDisplay(g, 
                    this.Width - 2 * Legend.InterspaceWidthHeight, sfBottom);
                g.Dispose();
                // Calculate new height
                float newHeight = Legend.InterspaceWidthHeight * 2 +
                    Legend.TitleHeight + 
                    Math.Max(leftRowSize.Height,rightRowSize.Height);
                // When the bottom measure is empty, the bottom block and its gap are left out of
                // the height.
                if (!puSize.IsEmpty)
                    newHeight += (puSize.Height + Legend.InterspaceWidthHeight);
                // Rounding up keeps a fractional text height from being clipped.
                int computedHeight = (int)Math.Ceiling(newHeight);
                // A height is assigned only when it differs, so the layout cycle ends once the
                // height is stable.
                if (Height != computedHeight)
                {
                    // Change height - this will cause a Layout event to fire again, 
                    // and the visual will get updated at that time.
                    Height = computedHeight;
                }
            }
            // Make the workspace notice the change do its repaint
            Invalidate();
            base.OnLayoutChanged();
        }

        /// <summary>
        /// Draws at the control's Left and Top shifted by ptOffset. Print and preview paints scale
        /// the fonts and draw the tag line; screen paints only cache font metrics. Then, if the
        /// control is truly visible, the box is drawn.
        /// </summary>
        public override void OnPaint(System.Drawing.Size ptOffset, 
            System.Drawing.Graphics g)
        {
            // The overridden Visible is also true during an owner preview, so a hidden legend
            // still reaches the tag drawing in preview; printing a hidden legend stops here.
            if (!Visible || null == properties )
            {
                return;
            }

            Font rowFont = properties.LeftFont;
            Font tagFont = tagText.Font;
            Font hdrFont = properties.TopFont;
            Font titleFont = properties.TitleFont;
            // This branch runs only for printing and preview: fonts are rescaled and the first tag
            // line is drawn.
            if ( null!=owner && 
                (owner.IsPrinting || owner.IsPaintingPreview) )
            {
                // Measure the strings
                SizeF measRow = g.MeasureString("W", rowFont);
                SizeF measTag = g.MeasureString("W", tagFont);
                SizeF measHdr = g.MeasureString("W", hdrFont);
                SizeF measTitle = g.MeasureString("W", titleFont);

                System.Drawing.Rectangle workspaceBounds = owner.Workspace().Bounds;
                RectangleF rectf = RectangleF.Empty;
                // Each font is scaled by its screen "W" width divided by its "W" width on this
                // surface. Example: a size-10 font that measured 12 on screen and 15 here becomes
                // 10 * 12 / 15 = 8. The scaled fonts are also used for the rest of this paint.
                if (base.Visible)
                {
                    // Scale the fonts to the sizes measured on the screen
                    if (!cachedMainFontSize.IsEmpty)
                        rowFont = new Font(rowFont.FontFamily,
                            rowFont.Size * cachedMainFontSize.Width / measRow.Width,
                            rowFont.Style);
                    if (!cachedTagFontSize.IsEmpty)
                        tagFont = new Font(tagFont.FontFamily,
                            tagFont.Size * cachedTagFontSize.Width / measTag.Width,
                            tagFont.Style);
                    if (!cachedTitleFontSize.IsEmpty)
                        hdrFont = new Font(hdrFont.FontFamily,
                            hdrFont.Size * cachedTitleFontSize.Width / measHdr.Width,
                            hdrFont.Style);
                    if (!cachedValueFontSize.IsEmpty)
                        titleFont = new Font(titleFont.FontFamily,
                            titleFont.Size * cachedValueFontSize.Width / measTitle.Width,
                            titleFont.Style);
                    // Draw the tag just above the legend
                    rectf = new RectangleF(this.Left + ptOffset.Width,
                        this.Top + ptOffset.Height - tagFont.Height,
                        this.Width, this.Height);
                }
                else
                {
                    // Draw the tag at the bottom of the workspace
                    rectf = new RectangleF(
                        workspaceBounds.Left + ptOffset.Width,
                        workspaceBounds.Bottom + ptOffset.Height - tagFont.Height,
                        workspaceBounds.Width, tagFont.Height);
                }
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Far;
                g.DrawString(tagText.FormatTextLines[0], tagFont,
                    properties.CBrush, rectf, sf);
            }
            else
            {
                // Measure the strings
                cachedMainFontSize = g.MeasureString("W", rowFont);
                // On screen the "W" sizes are cached for later print scaling, and the tag line
                // isn't drawn.
                cachedTagFontSize = g.MeasureString("W", tagFont);
                cachedTitleFontSize = g.MeasureString("W", hdrFont);
                cachedValueFontSize = g.MeasureString("W", titleFont);
            }

            // A legend that reached this point only because of preview stops after its tag; the
            // box is drawn only when the base control is visible.
            if (!base.Visible)
            {
                return;
            }

            // Show graphical presentation on the screen
            // Get an enclosing rectangle
            RectangleF rect = new RectangleF(this.Left+ptOffset.Width,
                this.Top+ptOffset.Height, this.Width, this.Height);
            // Draw fill it..
            g.FillRectangle(backBrush, rect);
            // .. then draw the boundary
            rect.Width -= 1; rect.Height -= 2;
            // The width is reduced by one and the height by two before truncating, so the border
            // is drawn inside the filled area.
            Rectangle bounds = Rectangle.Truncate(rect);
            g.DrawRectangle(properties.CPen, bounds);

            // All four row sets exist once SetProperties has run; the tag set isn't used below.
            if (null != leftText && null != titleText && null != rightText
                && null != bottomText)
            {
                // Get the default single-line size
                StringFormat formatHeader = new StringFormat();
                formatHeader.FormatFlags = StringFormatFlags.NoWrap;
                formatHeader.Alignment = StringAlignment.Center;
                // One line of rowFont sets the fixed step between rows in both header columns.
                SizeF rowSize1 = g.MeasureString("W", rowFont, 
                    this.Width, formatHeader);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                // The center box takes a third of the control width at full band height, and the
                // side boxes split the rest. Example: width 360 gives 120 for the center and (359
                // - 120) / 2 = 119.5 for each side, since rect.Width was already reduced by one.
                SizeF titleSize = new SizeF(this.Width / 3f, Legend.TitleHeight);

                float halfRestWidth = (rect.Width - titleSize.Width) / 2;
                // Deal with the right-side title
                RectangleF rfDrawField = new RectangleF(
                    rect.Left + halfRestWidth + titleSize.Width,
                    rect.Top, halfRestWidth, titleSize.Height);
                // Only the left and bottom edges of the right box are drawn; the outer border
                // supplies the other two.
                bounds = Rectangle.Truncate(rfDrawField);
                g.DrawLine(properties.CPen, bounds.Left,
                    bounds.Top, bounds.Left, bounds.Bottom);
                g.DrawLine(properties.CPen, bounds.Left,
                    bounds.Bottom, bounds.Right, bounds.Bottom);
                // Insetting by the padding keeps text and logos off the divider lines.
                rfDrawField.Inflate(-InterspaceWidthHeight, -InterspaceWidthHeight);

                // Deal with the left-side title
                RectangleF rfDrawTitle = new RectangleF(
                    rect.Left, rect.Top, halfRestWidth, titleSize.Height);
                // The left box gets its bottom and right edges, mirroring the right box.
                bounds = Rectangle.Truncate(rfDrawTitle);
                g.DrawLine(properties.CPen, bounds.Left,
                    bounds.Bottom, bounds.Right, bounds.Bottom);
                g.DrawLine(properties.CPen, bounds.Right,
                    bounds.Bottom, bounds.Right, bounds.Top);
                rfDrawTitle.Inflate(-InterspaceWidthHeight, -InterspaceWidthHeight);

                // Draw both the left and right hand titles
                if (properties.m_ShowRightTitle)
                {
                    if (properties.m_RightTitleType == TitleTypeEnum.Logo)
                    {
                        if (rightLogo != null)
                        {
                            GraphicsUnit u = GraphicsUnit.Pixel;
                            RectangleF imgRect = 
                                rightLogo.GetBounds(ref u);
                            // The image is fitted inside the box. If the width at full box height
                            // is narrower, the height is kept and the image is centered
                            // horizontally; otherwise, if the height at full width is shorter, the
                            // width is kept and it is centered vertically. Example: box 100x30 and
                            // image 200x100 give newWidth 60, so the image is drawn at 60x30, 20
                            // in from the left.
                            RectangleF rfTarget = rfDrawField;

                            // preserve aspect ratio
                            float newWidth =
                                rfTarget.Height * imgRect.Width / imgRect.Height;
                            float newHeight =
                                rfTarget.Width * imgRect.Height / imgRect.Width;
                            // If neither fitted size is smaller, the proportions already match and
                            // the whole box is used.
                            if (newWidth < rfTarget.Width)
                            {
                                // reduce width, leaving height alone
                                rfTarget.Location = new PointF(
                                    rfTarget.Left +
                                    (rfTarget.Width - newWidth) / 2, rfTarget.Top);
                                rfTarget.Width = newWidth;
                            }
                            else if (newHeight < rfTarget.Height)
                            {
                                // reduce height, leaving width alone
                                rfTarget.Location = new PointF(
                                    rfTarget.Left,
                                    rfTarget.Top +
                                    (rfTarget.Height - newHeight) / 2);
                                rfTarget.Height = newHeight;
                            }
                            g.DrawImage(rightLogo, rfTarget);
                        }
                    }
                    else
                    {
                        // Text titles use the header font, centered both ways in the inset box.
                        g.DrawString(properties.m_RightTitle, hdrFont,
                            properties.CBrush, rfDrawField, format);
                    }
                }
                if (properties.m_ShowLeftTitle)
                {
                    if (properties.m_LeftTitleType == TitleTypeEnum.Logo)
                    {
                        if (leftLogo != null)
                        {
                            GraphicsUnit u = GraphicsUnit.Pixel;
                            RectangleF imgRect = 
                                leftLogo.GetBounds(ref u);
                            // Same aspect-preserving fit as the right logo, applied to the inset
                            // left box.
                            RectangleF rfTarget = rfDrawTitle;

                            // preserve aspect ratio
                            float newWidth =
                                rfTarget.Height * imgRect.Width / imgRect.Height;
                            float newHeight =
                                rfTarget.Width * imgRect.Height / imgRect.Width;
                            if (newWidth < rfTarget.Width)
                            {
                                // reduce width, leaving height alone
                                rfTarget.Location = new PointF(
                                    rfTarget.Left +
                                    (rfTarget.Width - newWidth) / 2, rfTarget.Top);
                                rfTarget.Width = newWidth;
                            }
                            else if (newHeight < rfTarget.Height)
                            {
                                // reduce height, leaving width alone
                                rfTarget.Location = new PointF(
                                    rfTarget.Left,
                                    rfTarget.Top +
                                    (rfTarget.Height - newHeight) / 2);
                                rfTarget.Height = newHeight;
                            }
                            g.DrawImage(leftLogo, rfTarget);
                        }
                    }
                    else
                    {
                        g.DrawString(properties.m_LeftTitle, hdrFont,
                            properties.CBrush, rfDrawTitle, format);
                    }
                }

                // Now deal with the centered target title
                RectangleF targetTitleRect = new RectangleF(
                    rect.Left + halfRestWidth, rect.Top,
                    titleSize.Width, titleSize.Height);
                // The center title shares the same inset and centered format as the side titles.
                targetTitleRect.Inflate(-InterspaceWidthHeight,
                    -InterspaceWidthHeight);
                // Only the first title line is drawn; an empty set draws nothing.
                if (0 < titleText.FormatTextLines.Length)
                {
                    g.DrawString(titleText.FormatTextLines[0],
                        titleFont, properties.CBrush,
                        targetTitleRect, format);
                }
                // The header format is reused for the rows: near alignment, no wrapping, and the
                // left tab stops from the last layout.
                formatHeader.Alignment = StringAlignment.Near;
                if (null != leftTabStops && 0 < leftTabStops.Length)
                    formatHeader.SetTabStops(0, leftTabStops);
                // Draw the left HEADER below the titles and to the left
                rfDrawTitle = new RectangleF(
                    rfDrawTitle.Left,
                    rfDrawTitle.Top + titleSize.Height,
                    rfDrawField.Left - rfDrawTitle.Left - InterspaceWidthHeight,
                    rowSize1.Height);
                // The left rows start one band height below the inset box top and reach across the
                // center column up to a padding before the right box. Each line moves the
                // rectangle down by one row height.
                if (0 < leftText.FormatTextLines.Length)
                {
                    string[] reportStringList = leftText.FormatTextLines;
                    foreach (string s in reportStringList)
                    {
                        g.DrawString(s, rowFont, properties.CBrush,
                            rfDrawTitle, formatHeader);
                        rfDrawTitle.Location = new PointF(
                            rfDrawTitle.Left,
                            rfDrawTitle.Top + rowSize1.Height);
                    }
                }

                // Before the right rows are drawn, the tab stops switch to the right column's
                // widths, or are cleared when that column has none.
                if (null != rightTabStops && 0 < rightTabStops.Length)
                    formatHeader.SetTabStops(0, rightTabStops);
                else
                {
                    formatHeader.SetTabStops(0, Legend.EmptyTabstops);
                }
                // Draw the right HEADER below the titles and to the right
                // of the left header
                rfDrawField = new RectangleF(
                    rfDrawField.Left - InterspaceWidthHeight,
                    rfDrawField.Top + titleSize.Height,
                    rfDrawField.Width + InterspaceWidthHeight,
                    rowSize1.Height);
                // The right rows begin at the right box's divider line, since the inset is undone
                // on the left, and step down the same way.
                if (0 < rightText.FormatTextLines.Length)
                {
                    string[] stringList = rightText.FormatTextLines;
                    foreach (string s in stringList)
                    {
                        g.DrawString(s, rowFont, properties.CBrush,
                            rfDrawField, formatHeader);
                        rfDrawField.Location = new PointF(
                            rfDrawField.Left,
                            rfDrawField.Top + rowSize1.Height);
                    }
                }

                // Place the bottom rows below the 2 headers
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                // The bottom block begins a padding below whichever column ended lower and spans
                // the width less both paddings, with wrapping allowed.
                rfDrawTitle = new RectangleF(rfDrawTitle.Left,
                    Math.Max(rfDrawTitle.Top,rfDrawField.Top)
                    + InterspaceWidthHeight,
                    this.Width - InterspaceWidthHeight - InterspaceWidthHeight,
                    rfDrawTitle.Height = this.Height);

                if (0 < bottomText.FormatTextLines.Length)
                {
                    foreach (string s in bottomText.FormatTextLines)
                    {
                        g.DrawString(s, rowFont, properties.CBrush,
                            rfDrawTitle, format);
                        // Measuring each line at the drawing width gives its wrapped height, which
                        // is how far the next line moves down.
                        SizeF sizef = g.MeasureString(s, rowFont,
                            (int)rfDrawTitle.Width, format);
                        rfDrawTitle.Location = new PointF(
                            rfDrawTitle.Left,
                            rfDrawTitle.Top + sizef.Height);
                    }
                }
            }
        }

        #region Properties
        /// <summary>
        /// Gets or sets the nesting window.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ValueFormatter Owner
        {
            get { return owner; }
            // Each existing text set is rebound to the new owner; sets not yet created are skipped
            // and get bound in SetProperties.
            set
            {
                base.Owner = value;
                if (null != leftText)
                {
                    this.leftText.SetOwner((IProjectNode)owner);
                }
                if (null != titleText)
                {
                    this.titleText.SetOwner((IProjectNode)owner);
                }
                if (null != rightText)
                {
                    this.rightText.SetOwner((IProjectNode)owner);
                }
                if (null != bottomText)
                {
                    this.bottomText.SetOwner((IProjectNode)owner);
                }
                if (null != tagText)
                {
                    tagText.SetOwner((IProjectNode)owner);
                }
            }
        }
        #endregion

        /// <summary>
        /// OnLayoutChanged may reassign Height, which brings this handler back; the repeat finds
        /// the height already matching and stops.
        /// </summary>
        private void Legend_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            OnLayoutChanged();
        }

        private void Legend_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Paints of the control itself pass an empty offset and, unless printing or
            // previewing, refresh the cached screen font sizes.
            OnPaint(System.Drawing.Size.Empty, e.Graphics);
        }
        #region Properties
        /// <summary>
        /// Get the legend properties for this object
        /// </summary>
        public CLegendProperties GetBackColor()
        {
            // Returns the object last given to SetProperties, or null before then.
            return properties;
        }

        /// <summary>
        /// Set the legend properties for this object
        /// </summary>
        public void SetProperties(CLegendProperties value)
        {
            // The same object is stored as both the base componentProperties and the typed field,
            // and the four row sets are rebuilt from its text groups, replacing any earlier sets.
            componentProperties = properties = value;
            this.leftText = new ForcedStringSet(properties.m_LeftTextProperties);
            this.titleText = new ForcedStringSet(properties.m_TitleTextProperties);
            this.rightText = new ForcedStringSet(properties.m_RightTextProperties);
            this.bottomText = new ForcedStringSet(properties.m_BottomTextProperties);

            // The tag set gets its own properties with font size 5 and formats from a static
            // CLegendProperties method; nothing in value affects it.
            CTagTextProperties tagtextproperties = new CTagTextProperties();
            tagtextproperties.m_Font.Size = 5f;
            tagtextproperties.SetFormatText(CLegendProperties.GetETAPVersionFormats());
            this.tagText = new ForcedStringSet(tagtextproperties);

            // Establish the events
            renderer = new PropertyChangedHandler(this.SetDisplayValue);

            // The new sets are bound to the current owner, which may still be null; setting Owner
            // later rebinds them.
            leftText.SetOwner((IProjectNode)owner);
            titleText.SetOwner((IProjectNode)owner);
            rightText.SetOwner((IProjectNode)owner);
            bottomText.SetOwner((IProjectNode)owner);
            tagText.SetOwner((IProjectNode)owner);

            // Finishes setup: logos load, the date is filled and layout runs with the new sets.
            ApplyPropertyChanges();
        }

        /// <summary>
        /// Get the change handler for this object
        /// </summary>
        internal PropertyChangedHandler GetBackAlpha()
        {
            return renderer;
        }


        #endregion Properties


        #region Event Handlers
        /// <summary>
        /// Propagate to the member templates
        /// </summary>
        protected void SetDisplayValue(object sender,
            string str, object o)
        {
            // Passes one template change on to every text set that exists; renderer points here.
            if (null != leftText)
            {
                leftText.OnTemplatesChanged(sender, str, o);
            }
            if (null != titleText)
            {
                titleText.OnTemplatesChanged(sender, str, o);
            }
            if (null != rightText)
            {
                rightText.OnTemplatesChanged(sender, str, o);
            }
            if (null != bottomText)
            {
                bottomText.OnTemplatesChanged(sender, str, o);
            }
            if (null != tagText)
            {
                tagText.OnTemplatesChanged(sender, str, o);
            }
        }

        /// <summary>
        /// Manage the selection of rows by string label
        /// </summary>
        protected void ApplyTagVisibility(ForcedStringSet rowMgr)
        {
            // Each known row tag is shown or hidden from its flag, with Date and Rev both
            // following m_ShowDateRev; properties must already be set.
            if (rowMgr != null)
            {
                rowMgr.SetTagStatus("ProjectTitle",
                    properties.m_ShowProjectTitle);
                rowMgr.SetTagStatus("Site",
                    properties.m_ShowLocation);
                rowMgr.SetTagStatus("Contract",
                    properties.m_ShowContract);
                rowMgr.SetTagStatus("Engineer",
                    properties.m_ShowEngineer);
                rowMgr.SetTagStatus("ProjectFile",
                    properties.m_ShowFilename);
                rowMgr.SetTagStatus("STARName",
                    properties.m_ShowName);
                rowMgr.SetTagStatus("Date",
                    properties.m_ShowDateRev);
                rowMgr.SetTagStatus("Rev",
                    properties.m_ShowDateRev);
                rowMgr.SetTagStatus("SerialNumber",
                    properties.m_ShowSerialNumber);
                rowMgr.SetTagStatus("CurrentRevisionLevel",
                    properties.m_ShowRevision);
                rowMgr.SetTagStatus("Circuit",
                    properties.m_ShowCircuit);
                rowMgr.SetTagStatus("Fault",
                    properties.m_ShowFault);
                rowMgr.SetTagStatus("ProjectRemarks", properties.m_ShowProjectRemarks);
                rowMgr.SetTagStatus("StudyRemarks", properties.m_ShowStudyRemarks);
                rowMgr.FlagVisibilityAsDirty();
            }
        }

        /// <summary>
        /// Update all display values as requested by the parent
        /// windowing container.
        /// </summary>
        public void UpdateDisplayValues(string str, object val)
        {
            // All five sets are used directly, so SetProperties must have run before this is
            // called.
            leftText.UpdateDisplayStrings( str, val );
            titleText.UpdateDisplayStrings( str, val );
            rightText.UpdateDisplayStrings( str, val );
            bottomText.UpdateDisplayStrings( str, val );
            tagText.UpdateDisplayStrings( str, val );
        }
        #endregion

        #region Overidable Members
        public override bool Visible {
            // Reports true during an owner preview even when the control is hidden, so preview
            // output includes the tag; OnPaint checks base.Visible to decide whether to draw the
            // box.
            get { return base.Visible || ( null!=owner 
                && owner.IsPaintingPreview ); }
            set {base.Visible = value;}
        }
        #endregion Overidable Members

    }
}
