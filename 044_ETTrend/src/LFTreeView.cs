/*
 * Builds and holds the XML text that describes saved trends and the trees of data sources for the
 * trend views, as a Windows Forms form whose virtual members a derived form can override. The
 * constructor picks a folder for Trends.xml and reads the "Tags" configuration section into a list
 * of Name/Alias entries. It then loads the saved trends and queries the databases through
 * DataAccess. Real-time sources are gathered twice, grouped by area and as one flat list, and the
 * two Type trees are spliced into one Types string; forecasted meters are grouped by the prefix of
 * their DBID. SaveTrends and GetTrendDataFromSql turn a TreeView back into XML, reading the markup
 * kept in each node's TreeNodeStructure, and most failures are caught, shown in a message box, and
 * leave the affected string or table empty.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using System.Configuration;
using System.Security;
using System.IO;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using ETTrendData;

namespace ETTrend
{
    /// <summary>
    /// A form with no controls of its own: its state is the XML strings and the table below, filled
    /// by the constructor and read through the properties.
    /// </summary>
    public class LFTreeView : System.Windows.Forms.Form
    {
        #region Class Members
        //----------------------------------------------------------------------
        //
        //Member
        //
        //----------------------------------------------------------------------
        protected string trendsRootName = "Trends";
        protected string dataSourcesRootName = "Real-Time";
        /// <summary>
        /// Used as the Name of the single Type element that CreateAllTagsNodes puts every real-time
        /// datasource under.
        /// </summary>
        protected string dataSourcesName = "All Tags";

        protected string forecastedDataSourcesRootName = "Forecasted Meters";

        /// <summary>
        /// Types markup holding the All Tags Type and, when the area tree was built first, the By
        /// Area Type as well; stays empty if CreateAllTagsNodes fails.
        /// </summary>
        protected string dataSourcesString = "";
        /// <summary>
        /// Filled by CreateAreaTagsNodes and read by CreateAllTagsNodes, so it has to be set before
        /// the flat tree is built for the two to be merged.
        /// </summary>
        protected string areaDataSourcesString = "";
        /// <summary>
        /// Used as the Name of the Type element at the top of the area tree.
        /// </summary>
        protected string areaDataSourcesName = "By Area";
        /// <summary>
        /// Types markup for forecasted meters, one Type per partial DBID; stays empty if the
        /// forecasted query fails.
        /// </summary>
        protected string forecastedDataSourcesString = "";
        protected string trendsString = "";
        /// <summary>
        /// Keyed by trend name; each value is that trend's Datasource elements concatenated as
        /// text, with no single root element around them.
        /// </summary>
        protected Hashtable trendsList = new Hashtable();
        /// <summary>
        /// Full path of Trends.xml, both read by GetTrendsFromXML and overwritten by SaveTrends.
        /// </summary>
        private string xmlTrendsDocPath = "";

        /// <summary>
        /// Tag entries from the "Tags" configuration section, each expected to carry Name and Alias
        /// attributes; null when that section could not be read.
        /// </summary>
        private XmlNodeList tagsNodeList;

        // If it's defined trend saving path the settings file
        // then trend files are stored into that dir.  
        // Otherwise, they are stored into the current dir.
        public string trendsFilePath = ConfigurationManager.AppSettings["TrendsFilePath"];

        /// <summary>
        /// Only the value "SQL" makes LoadDataSources query anything.
        /// </summary>
        private string dataSourceRunType = "SQL";

        /// <summary>
        /// When true, caught errors are also written to small XML files in the working folder.
        /// </summary>
        private bool logging = false;

        private System.ComponentModel.IContainer components;


        // Constructor of the LFTreeView class
        public LFTreeView()
        {
            // A missing or empty TrendsFilePath setting falls back to the current working
            // directory, and so does a folder that cannot be created; a folder that already exists
            // is used as it is.
            if( this.trendsFilePath != null && this.trendsFilePath.Length > 0 )
            {
                if( !Directory.Exists( this.trendsFilePath ) )
                {
                    try
                    {
                        Directory.CreateDirectory( this.trendsFilePath );
                    }
                    catch
                    {
                        // error in creating the directory, so set it to a valid dir.
                        this.trendsFilePath = Directory.GetCurrentDirectory();
                    }
                }
            }
            else
            {
                // no trend file saving path is defined, so set it to a valid dir.
                this.trendsFilePath = Directory.GetCurrentDirectory();
            }


            // Settled before InitializeComponent and the loads, because LoadTrends reads this path
            // straight away.
            this.xmlTrendsDocPath = this.trendsFilePath + "\\Trends.xml";


            InitializeComponent();

            try
            {
                // If the Tags section is absent or is not an XmlElement, the as cast yields null,
                // SelectNodes throws, and the empty catch leaves tagsNodeList null. Later code
                // then sends a null tag-name array to DataAccess and uses raw VarName text as tag
                // names.
                XmlElement tagsElement =
                    ConfigurationManager.GetSection( "Tags" ) as XmlElement;
                this.tagsNodeList = tagsElement.SelectNodes( "Tag" );
            }
            catch( Exception )
            {
            }

            // The tag list must be read before LoadDataSources, which uses it both for the names
            // sent to the database and for alias lookups.
            this.LoadTrends();
            this.LoadDataSources();
        }


        //----------------------------------------------------------------------
        //
        // public interface
        //
        //----------------------------------------------------------------------


        /// <summary>
        /// gets the trend data defined in the <paramref name="treeNode"/>
        /// </summary>
        /// <param name="treeNode">the node that defines a trend</param>
        /// <returns>the Hashtable that contains the trend data</returns>
        public virtual Hashtable GetTrendData( System.Windows.Forms.TreeNode treeNode )
        {
            // Builds a request from the trend's datasource and tag child nodes and queries the
            // daily data; returns null when DataAccess returns null.
            return this.GetTrendDataFromSql( treeNode );
        }


        public virtual void LoadTrends()
        {
            // Adds to trendsList without clearing it, so a second call throws on the first trend
            // name already present, the catch stops it, and nothing new is added.
            this.GetTrendsFromXML();
        }


        /// <summary>
        /// get the data sources from the real-time DAS
        /// </summary>
        public virtual void LoadDataSources()
        {
                // With any other run type the three data source strings stay empty.
                if( "SQL" == this.dataSourceRunType )
                {
                    // Each call catches its own errors, so a failure in the real-time load still
                    // lets the forecasted tree be attempted.
                    this.GetDataSourcesFromSql();
                    this.GetForecastedDataSourcesFromSql();
                }
        }


        /// <summary>
        /// deletes the Trends.xml file
        /// </summary>
        /// <param name="trendsFilePath">the full file path of the Trends.xml file</param>
        public virtual void DeleteTrend( string trendsFilePath )
        {
            // The parameter hides the trendsFilePath field, so the path passed in is the one
            // deleted; a path with no file is skipped without error.
            if( File.Exists( trendsFilePath ) )
            {
                File.Delete( trendsFilePath );
            }
        }


        /// <summary>
        /// saves the current trend data
        /// </summary>
        /// <param name="treeViewNodes">the tree nodes define the trend</param>
        public virtual void SaveTrends( TreeNodeCollection treeViewNodes )
        {
            try
            {
                // The whole file is rebuilt from the tree, so a trend that is no longer among
                // treeViewNodes is dropped from Trends.xml on the next save.
                string newTrendXmlString = "<Trends>";
                foreach( TreeNode trendNode in treeViewNodes )
                {
                    // SecurityElement.Escape turns ' into &apos;, so a name containing an
                    // apostrophe stays inside the single-quoted attribute.
                    newTrendXmlString
                        += "<Trend Name='" + SecurityElement.Escape( trendNode.Text ) + "'>";
                    foreach( TreeNode datasourceNode in trendNode.Nodes )
                    {
                        // Each datasource node's Tag must be a TreeNodeStructure whose treeXml
                        // holds a Datasource element with at least one Tag inside it. The text
                        // before the first "<Tag" is kept as the element's opening, and the stored
                        // tags are replaced by the markup of the node's current children. With no
                        // "<Tag" in treeXml, IndexOf gives -1 and Substring throws, which ends in
                        // the error message and saves nothing.
                        string datasourceString
                            = ( (TreeNodeStructure)datasourceNode.Tag ).treeXml;
                        datasourceString
                            = datasourceString.Substring(
                            0,
                            datasourceString.IndexOf( "<Tag" ) );

                        foreach( TreeNode tagNode in datasourceNode.Nodes )
                        {
                            // Tag markup is appended exactly as stored in the node, without
                            // escaping it again.
                            string tagString
                                = ( (TreeNodeStructure)tagNode.Tag ).treeXml;
                            datasourceString += tagString;
                        }

                        // Closed by hand because only the opening part of the stored element was
                        // kept.
                        datasourceString += "</Datasource>";

                        newTrendXmlString += datasourceString;
                    }
                    newTrendXmlString += "</Trend>";
                }
                newTrendXmlString += "</Trends>";

                // Parsing the built string before saving means malformed markup from any node
                // throws here, before Save is reached, so the existing Trends.xml is not
                // overwritten.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml( newTrendXmlString );
                doc.Save( this.xmlTrendsDocPath );
            }
            catch( Exception exp )
            {
                string message
                    = "Failed saving Trend Data... \n\nError message: " + exp.Message;
                // The error is only shown; the caller gets no sign that the save failed.
                MessageBox.Show( message );

                if (  this.logging  )
                { 	
                    XmlDocument doc = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc.LoadXml(temp);
                    doc.Save("ETTrendErrors.xml");
                }
            }
        }

        #endregion

        //----------------------------------------------------------------------
        //
        //protected members
        //
        //----------------------------------------------------------------------

        /// <summary>
        /// gets a <paramref name="Hashtable"/> that contains
        /// a <paramref name="datasource"/> as the value
        /// and the <paramref name="datasource"/> name as the key.
        /// </summary>
        /// <param name="treeNode">the <paramref name="treeNode"/>
        /// that defines the trend</param>
        /// <returns>the <paramref name="Hashtable"/> containing the trend data</returns>
        protected Hashtable GetTrendDataFromSql( TreeNode treeNode )
        {
            TreeNodeCollection datasourceNodeList = treeNode.Nodes;
            // Request shape: <Datasources Date='MM/dd/yyyy' ><Datasource Name='…'>tag
            // markup…</Datasource>… </Datasources>. The date comes from the UTC clock and is
            // formatted with the invariant culture, so its pattern does not follow the user's
            // locale.
            string getTrendDataString = "<Datasources Date='";
            getTrendDataString += DateTime.UtcNow.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "' >";
            foreach( TreeNode datasourceNode in datasourceNodeList )
            {
                // Only the node text is used for the Datasource element here, unlike SaveTrends,
                // which reuses the stored opening markup; escaping keeps quotes and ampersands in
                // the name from breaking the attribute.
                string datasourceString
                    = "<Datasource Name='" + SecurityElement.Escape( datasourceNode.Text ) + "'>";
               
                TreeNodeCollection tagNodeList = datasourceNode.Nodes;
                foreach( TreeNode tagNode in tagNodeList )
                {
                    datasourceString
                        += ( (TreeNodeStructure)tagNode.Tag ).treeXml;
                }

                datasourceString += "</Datasource>";
                getTrendDataString += datasourceString;
            }
            getTrendDataString += " </Datasources>";

            // An exception from GetDailyTagData, or a reply that is not XML, is not caught here
            // and reaches the caller.
            DataAccess dataOp = new DataAccess();
            string dataXmlString = dataOp.GetDailyTagData( getTrendDataString );
            // Callers have to handle null here, as well as a table that may be empty or incomplete
            // when FillHashtablewithData hits an error.
            if( dataXmlString != null )
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml( dataXmlString );
                return this.FillHashtablewithData( doc );
            }

            return null;
        }


        /// <summary>
        /// fills a Hashtable using the <paramref name="XmlDocument"/>
        /// that contains the trend data. The <paramref name="Hashtable"/>
        /// will be key contains a <paramref name="datasource"/>
        /// as the value and the <paramref name="datasource"/> name as the key
        /// </summary>
        /// <param name="doc">the XmlDocument contains the trend data</param>
        /// <returns>the Hashtable that contients the trend data</returns>
        protected Hashtable FillHashtablewithData( XmlDocument doc )
        {
            Hashtable newTrendDataList = new Hashtable();
            try
            {
                // A document with no child nodes gives an empty table rather than an error.
                if( doc.ChildNodes.Count > 0 )
                {
                    XmlElement dataSourcesNode = doc.DocumentElement;

                    XmlNodeList datasourceNodeList
                        = dataSourcesNode.SelectNodes( "Datasource" );
                    foreach( XmlNode datasourceNode in datasourceNodeList )
                    {
                        // Keys are Datasource Name attributes and values are each element's full
                        // markup. A repeated name makes Hashtable.Add throw, and a missing Name
                        // attribute throws on .Value; either lands in the catch, so the table
                        // returned keeps only the entries added before the failure.
                        newTrendDataList.Add( datasourceNode.Attributes[ "Name" ].Value, datasourceNode.OuterXml );
                    }
                }
            }
            catch( Exception exp )
            {
                string message
                    = "Failed to fill Data to a Hash table... \n\nError message: " + exp.Message;
                MessageBox.Show( message );
                
                if (  this.logging  )
                { 	
                    XmlDocument doc1 = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc1.LoadXml(temp);
                    doc1.Save("ETTrend2Errors.xml");
                }
            }

            return newTrendDataList;
        }


        /// <summary>
        /// get the trend definition from an XmlDocument
        /// associated with the Trends.xml file
        /// </summary>
        protected void GetTrendsFromXML()
        {
            try
            {
                XmlDocument trendXmlDoc = new XmlDocument();
                // A missing or unreadable Trends.xml throws here and is swallowed with no message,
                // which leaves trendsList empty when no trends have been saved yet.
                trendXmlDoc.Load( this.xmlTrendsDocPath );

                if( trendXmlDoc.ChildNodes.Count > 0 )
                {
                    XmlElement trends = trendXmlDoc.DocumentElement;
                    XmlNodeList trendsNodeList = trends.SelectNodes( "Trend" );
                    foreach( XmlNode trend in trendsNodeList )
                    {
                        XmlNodeList datasourceNodeList = trend.SelectNodes( "Datasource" );
                        String datasourcesString = "";
                        // The value joins the Datasource elements' markup with nothing around
                        // them, e.g. two sources give "<Datasource …>…</Datasource><Datasource
                        // …>…</Datasource>", so it is not one well-formed document on its own.
                        for( int i = 0; i < datasourceNodeList.Count; i++ )
                        {
                            datasourcesString += datasourceNodeList[ i ].OuterXml;
                        }
                        // A repeated trend name or one with no Name attribute throws, and the
                        // catch ends the loop: trends read before it stay loaded and later ones
                        // are skipped.
                        this.trendsList.Add( trend.Attributes[ "Name" ].Value, datasourcesString );
                    }
                }
            }
            catch( Exception exp )
            {
                if (  this.logging  )
                { 	
                    XmlDocument doc = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc.LoadXml(temp);
                    doc.Save("ETTrend3Errors.xml");
                }
            }
        }


        protected string GetDeviceTypefromDBID( string DBID )
        {
            string PartialDBID = this.GetPartialDBID( DBID );
            string deviceType = "";
            switch( PartialDBID )
            {
                // Only this one partial DBID has a label; any other prefix returns an empty
                // string, which becomes an empty Type Name in the forecasted tree.
                case "82220001":
                    deviceType = "Watt Meter";
                    break;
            }

            return deviceType;
        }


        protected string GetPartialDBID( string DBID )
        {
            // For "A,B,C" this returns "A". A DBID with no comma makes IndexOf return -1 and
            // Substring throw, which abandons whichever tree builder called it.
            string PartialDBID = DBID.Substring( 0, DBID.IndexOf( "," ) );

            return PartialDBID;
        }


        protected string GetTagsName( string DCSTagName )
        {
            // For "X_Y_Z" the result is "Y_Z"; with no underscore IndexOf gives -1, the start
            // index becomes 0, and the whole string is returned.
            return DCSTagName.Substring( DCSTagName.IndexOf( "_" ) + 1 );
        }


        protected void GetDataSourcesFromSql()
        {  
            try
            {
                string database = "ETSnapshot";
                string[] tagNames = null;

                try
                {
                    // Names are taken from the configured Tag entries in order. If tagsNodeList is
                    // null the array is never created and null is passed on; a Tag without a Name
                    // attribute stops the loop and leaves the array sized but only partly filled.
                    tagNames = new string[ this.tagsNodeList.Count ];
                    int i = 0;
                    foreach( XmlNode tag in this.tagsNodeList )
                    {
                        tagNames[ i ] = tag.Attributes[ "Name" ].Value;
                        ++i;
                    }
                }
                catch( Exception )
                { 
                }
                DataAccess dataOp = new DataAccess();
                //Get all tags
                string xmlString = dataOp.GetTags( database, tagNames );
                //Get area tags
                string areaXmlString = dataOp.GetAreaTags( database, tagNames );
                // The area tree must be built first, because CreateAllTagsNodes appends
                // areaDataSourcesString to dataSourcesString and, finding it empty, would keep
                // only the All Tags Type. If either query throws, neither tree is built.
                CreateAreaTagsNodes( areaXmlString );
                CreateAllTagsNodes( xmlString );
                
            }
            catch( Exception exp )
            {
                string message
                   = "Failed to get Data Sources from Database... Database name: ETSnapshot \n\nError message: " + exp.Message;
                MessageBox.Show( message );
               
                if (  this.logging  )
                { 	
                    XmlDocument doc = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc.LoadXml(temp);
                    doc.Save("ETTrend4Errors.xml");
                }
            }
        }

        protected string GetTagNameFromVarName( string varName )
        {
            try
            {
                // Returns the Alias of the first configured Tag whose Name equals varName exactly,
                // with case counted. No match gives null, and so does a null tagsNodeList or a
                // missing attribute, through the catch; callers then fall back to the raw name.
                foreach( XmlNode tag in this.tagsNodeList )
                {
                    string tagName = tag.Attributes[ "Name" ].Value;
                    if( tagName == varName )
                    {
                        return tag.Attributes[ "Alias" ].Value;
                    }
                }
                return null;
            }
            catch( Exception )
            {
                return null;
            }
        }

        protected void CreateAllTagsNodes( string xmlString )
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml( xmlString );

                XmlElement root = doc.DocumentElement;
                // Each Tag row is read by attribute position, not by name: 0 gives TAGID, 1 the
                // parent datasource name, 2 the DBID, 3 the variable name and 4 the type. If the
                // reply orders its attributes differently, the values land in the wrong places.
                XmlNodeList tagList = root.SelectNodes( "Tag" );

                string typesString = "";
                string datasourcesString = "";
                string tagsString = "";


                // One Type named dataSourcesName holds every real-time datasource; its PartialDBID
                // is the fixed text NODBID rather than a DBID prefix.
                typesString += "<Type ";
                typesString += "Name='" + SecurityElement.Escape( this.dataSourcesName ) + "' ";
                typesString += "PartialDBID='NODBID' ";
                typesString += "/>";

                Hashtable table = new Hashtable();

                foreach( XmlNode tag in tagList )
                {
                    // Rows are de-duplicated on the parent name, so one Datasource element is made
                    // for each name, and its DBID comes from the first row seen with that name.
                    if( !table.Contains( tag.Attributes[ 1 ].InnerText ) )
                    {
                        datasourcesString += "<Datasource ";
                        datasourcesString += "Name='" + SecurityElement.Escape( tag.Attributes[ 1 ].InnerText ) + "' ";
                        datasourcesString += "DBID='" + SecurityElement.Escape( tag.Attributes[ 2 ].InnerText ) + "' ";
                        datasourcesString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ 2 ].InnerText ) ) + "' ";
                        datasourcesString += "/>";

                        table.Add( tag.Attributes[ 1 ].InnerText, "1" );
                    }
                }



                table.Clear();
                table = null;
                // Unlike datasources, every row gives a Tag element, repeats included.
                foreach( XmlNode tag in tagList )
                {
                    tagsString += "<Tag ";
                    tagsString += "TAGID='" + SecurityElement.Escape( tag.Attributes[ 0 ].InnerText ) + "' ";
                    // The configured alias is shown as the tag name when one exists; otherwise the
                    // raw variable name is used.
                    string tagName = this.GetTagNameFromVarName( tag.Attributes[ 3 ].InnerText );
                    if( tagName != null )
                    {
                        tagsString += "Name='" + SecurityElement.Escape( tagName ) + "' ";
                    }
                    else
                    {
                        tagsString += "Name='" + SecurityElement.Escape( tag.Attributes[ 3 ].InnerText ) + "' ";
                    }
                    tagsString += "Type='" + SecurityElement.Escape( tag.Attributes[ 4 ].InnerText ) + "' ";
                    tagsString += "ParentName='" + SecurityElement.Escape( tag.Attributes[ 1 ].InnerText ) + "' ";
                    tagsString += "DBID='" + SecurityElement.Escape( tag.Attributes[ 2 ].InnerText ) + "' ";
                    tagsString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ 2 ].InnerText ) ) + "' ";
                    tagsString += "/>";
                }

                // InnerXml parses the built strings into real child nodes, which is why every
                // value was escaped: a stray quote or ampersand would make the fragment fail to
                // parse and send the whole tree to the catch. The new elements belong to doc but
                // are not attached to its tree.
                XmlNode typesElement = doc.CreateNode( XmlNodeType.Element, "Types", null );
                typesElement.InnerXml = typesString;
                XmlNode datasourcesElement = doc.CreateNode( XmlNodeType.Element, "Datasources", null );
                datasourcesElement.InnerXml = datasourcesString;
                XmlNode tagsElement = doc.CreateNode( XmlNodeType.Element, "Tags", null );
                tagsElement.InnerXml = tagsString;

                //sort the information by folder
                XmlNode tempTypeNode = typesElement.SelectSingleNode( "Type" );
                XmlNodeList datasourceNodeList =
                    datasourcesElement.SelectNodes( "Datasource" );
                foreach( XmlNode datasourceNode in datasourceNodeList )
                {
                    // AppendChild moves each Datasource out of the Datasources holder into the
                    // Type, since a node can have only one parent.
                    tempTypeNode.AppendChild( datasourceNode );
                }

                datasourceNodeList =
                    typesElement.SelectNodes( "//Datasource" );
                XmlNodeList tempTagsNode = tagsElement.SelectNodes( "Tag" );
                foreach( XmlNode tempTagNode in tempTagsNode )
                {
                    foreach( XmlNode datasourceNode in datasourceNodeList )
                    {
                        // A tag goes to the Datasource whose Name equals its ParentName.
                        // Datasource names were made unique above, so each tag has at most one
                        // match; a tag whose parent is missing stays in the Tags holder and is
                        // left out of the result.
                        if( datasourceNode.Attributes[ "Name" ].Value.Equals( tempTagNode.Attributes[ "ParentName" ].Value ) )
                        {
                            datasourceNode.AppendChild( tempTagNode );
                        }
                    }
                }

                // Result shape: <Types><Type Name='All Tags' PartialDBID='NODBID'><Datasource
                // …><Tag …/>…</Datasource>…</Type></Types>.
                this.dataSourcesString = typesElement.OuterXml;
                if( this.AreaDataSourcesString.Length > 0 )
                {
                    // Merges the two trees under one wrapper: dropping the last 8 characters
                    // removes "</Types>" here, and Substring(7) removes "<Types>" from the area
                    // string, giving <Types><Type Name='All Tags' …>…</Type><Type Name='By Area'
                    // …>…</Type></Types>. This relies on both strings starting and ending with
                    // exactly those tags.
                    this.dataSourcesString = this.dataSourcesString.Substring( 0, this.dataSourcesString.Length - 8 );
                    string tempForAreaAnalog = this.AreaDataSourcesString.Substring( 7 );
                    this.dataSourcesString += tempForAreaAnalog;
                }
            }
            catch( Exception exp )
            {
                string message = "Failed to create all Tags Nodes Data... \n\nError message: "
                    + exp.Message;
                MessageBox.Show( message );

                if (  this.logging  )
                { 	
                    XmlDocument doc = new XmlDocument();
                    string temp = "<Root>";
                    temp += "<Errorvalue>" + exp.Message +"</Errorvalue>";
                    temp += "</Root>";
                    doc.LoadXml(temp);
                    doc.Save("ETTrend5Errors.xml");
                }
            }
        }

        protected void CreateAreaTagsNodes( string xmlString )
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml( xmlString );

                XmlElement root = doc.DocumentElement;
                // Rows are read by attribute name here: AreaNum, AreaName, ComponentName, DBID,
                // TAGID, VarName and VarType must each be present, or the whole area tree is
                // abandoned in the catch.
                XmlNodeList tagList = root.SelectNodes( "Tag" );

                string typesString = "";
                string datasourcesString = "";
                string tagsString = "";


                typesString += "<Type ";
                // The result nests four levels: the By Area Type, then Area, then one Datasource
                // per component, then Tag.
                typesString += "Name='" + SecurityElement.Escape( this.areaDataSourcesName ) + "' ";
                typesString += "PartialDBID='NODBID' ";
                typesString += "/>";

                Hashtable table = new Hashtable();

                foreach( XmlNode tag in tagList )
                {
                    // Areas are de-duplicated on AreaNum and AreaName together, the same text that
                    // forms their Name, so each distinct Area Name is made once.
                    string areaKey = tag.Attributes[ "AreaNum" ].InnerText + " - " + tag.Attributes[ "AreaName" ].InnerText;
                    // With AreaNum "3" and AreaName "North", the key and the Area's Name are both
                    // "3 - North". The key is built from raw text while the Name is built from
                    // escaped text, and both read the same once parsed, so the later comparisons
                    // match.
                    if( !table.Contains( areaKey ) )
                    {
                        datasourcesString += "<Area ";
                        datasourcesString += "Name='"
                                             + SecurityElement.Escape( tag.Attributes[ "AreaNum" ].InnerText )
                                             + " - " + SecurityElement.Escape( tag.Attributes[ "AreaName" ].InnerText )
                                             + "' ";
                        // Areas have no DBID of their own, so both DBID attributes carry the fixed
                        // text NODBID.
                        datasourcesString += "DBID='" + "NODBID" + "' ";
                        datasourcesString += "PartialDBID='" + "NODBID" + "' ";
                        datasourcesString += "/>";

                        table.Add( areaKey, "1" );
                    }
                }

                table.Clear();
                table = null;
                foreach( XmlNode tag in tagList )
                {
                    // One Datasource per row, with no de-duplication, so a component with three
                    // tags gives three same-named Datasource elements; the code below uses only
                    // the first of each.
                    datasourcesString += "<Datasource ";
                    datasourcesString += "Name='" + SecurityElement.Escape( tag.Attributes[ "ComponentName" ].InnerText ) + "' ";
                    datasourcesString += "ParentName='"
                                         + SecurityElement.Escape( tag.Attributes[ "AreaNum" ].InnerText )
                                         + " - " + SecurityElement.Escape( tag.Attributes[ "AreaName" ].InnerText )
                                         + "' ";
                    datasourcesString += "DBID='" + SecurityElement.Escape( tag.Attributes[ "DBID" ].InnerText ) + "' ";
                    datasourcesString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ "DBID" ].InnerText ) ) + "' ";
                    datasourcesString += "/>";
                }
                foreach( XmlNode tag in tagList )
                {
                    tagsString += "<Tag ";
                    tagsString += "TAGID='" + SecurityElement.Escape( tag.Attributes[ "TAGID" ].InnerText ) + "' ";
                    string tagName = this.GetTagNameFromVarName( tag.Attributes[ "VarName" ].InnerText );
                    if( tagName != null )
                    {
                        tagsString += "Name='" + SecurityElement.Escape( tagName ) + "' ";
                    }
                    else
                    {
                        tagsString += "Name='" + SecurityElement.Escape( tag.Attributes[ "VarName" ].InnerText ) + "' ";
                    }
                    tagsString += "Type='" + SecurityElement.Escape( tag.Attributes[ "VarType" ].InnerText ) + "' ";
                    tagsString += "ParentName='" + SecurityElement.Escape( tag.Attributes[ "ComponentName" ].InnerText ) + "' ";
                    // GrandParentName carries the area key, so tags under components of the same
                    // name in different areas are kept apart.
                    tagsString += "GrandParentName='"
                                  + SecurityElement.Escape( tag.Attributes[ "AreaNum" ].InnerText )
                                  + " - " + SecurityElement.Escape( tag.Attributes[ "AreaName" ].InnerText )
                                  + "' ";
                    tagsString += "DBID='" + SecurityElement.Escape( tag.Attributes[ "DBID" ].InnerText ) + "' ";
                    tagsString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ "DBID" ].InnerText ) ) + "' ";
                    tagsString += "/>";
                }

                XmlNode typesElement = doc.CreateNode( XmlNodeType.Element, "Types", null );
                typesElement.InnerXml = typesString;
                // This holder, named Areas, holds both the Area and the Datasource fragments until
                // they are sorted into the tree.
                XmlNode datasourcesElement = doc.CreateNode( XmlNodeType.Element, "Areas", null );
                datasourcesElement.InnerXml = datasourcesString;
                XmlNode tagsElement = doc.CreateNode( XmlNodeType.Element, "Tags", null );
                tagsElement.InnerXml = tagsString;

                //sort the information by folder
                XmlNode tempTypeNode = typesElement.SelectSingleNode( "Type" );
                XmlNodeList datasourceNodeList =
                    datasourcesElement.SelectNodes( "Area" );
                foreach( XmlNode datasourceNode in datasourceNodeList )
                {
                    tempTypeNode.AppendChild( datasourceNode );
                }

                // Taken after the Areas have moved out, so this list holds only the Datasource
                // elements still in the holder.
                XmlNodeList analogNodeList =
                    datasourcesElement.SelectNodes( "Datasource" );

                // Now points at the Area elements under the Type, for the final step that places
                // datasources.
                datasourceNodeList =
                     typesElement.SelectNodes( "//Area" );
                XmlNodeList tempTagsNode = tagsElement.SelectNodes( "Tag" );
                foreach( XmlNode tempTagNode in tempTagsNode )
                {
                    foreach( XmlNode datasourceNode in analogNodeList )
                    {
                        // A tag goes only to the first Datasource with the same component and
                        // area, and the loop breaks whether it is added or not.
                        if( datasourceNode.Attributes[ "Name" ].Value.Equals( tempTagNode.Attributes[ "ParentName" ].Value ) &&
                            datasourceNode.Attributes[ "ParentName" ].Value.Equals( tempTagNode.Attributes[ "GrandParentName" ].Value ) )
                        {
                            // A plain substring search over the datasource's markup: when the
                            // tag's Name text already appears there, the tag is skipped, so
                            // repeated rows do not add the same tag twice.
                            if( datasourceNode.InnerXml.Contains( tempTagNode.Attributes[ "Name" ].Value ) )
                            {
                                break;
                            }
                            else
                            {
                                datasourceNode.AppendChild( tempTagNode );
                                break;
                            }
                        }
                    }
                }

                foreach( XmlNode datasourceNode in analogNodeList )
                {
                    foreach( XmlNode node in datasourceNodeList )
                    {
                        // Each datasource moves under the Area whose Name equals its ParentName,
                        // unless that area's markup already holds its Name text. The first copy of
                        // a component, the one that got the tags, is placed, and later copies stay
                        // out of the tree.
                        if( node.Attributes[ "Name" ].Value.Equals( datasourceNode.Attributes[ "ParentName" ].Value ) &&
                            !node.InnerXml.Contains( datasourceNode.Attributes[ "Name" ].Value ) )
                        {
                            node.AppendChild( datasourceNode );
                        }
                    }
                }
                // Stays empty if anything above throws, which makes CreateAllTagsNodes skip the
                // merge.
                this.areaDataSourcesString = typesElement.OuterXml;

            }
            catch( Exception exp )
            {
                string message = "Failed to create all Area Tags Nodes Data... \n\nError message: "
                    + exp.Message;
                MessageBox.Show( message );
                if (  this.logging  )
                { 	
                    XmlDocument doc1 = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc1.LoadXml(temp);
                    doc1.Save("ETTrend6Errors.xml");
                }
            }
        }

        /// <summary>
        /// connects real-time DAS and gets the list of forecasted tags
        /// </summary>
        protected void GetForecastedDataSourcesFromSql()
        {
            try
            {
                string database = "ETMonthAvg";
                DataAccess dataOp = new DataAccess();
                DateTime now = DateTime.Now;

                // Year and month are appended as plain numbers with no padding, so month three
                // adds "3" and month eleven adds "11"; the value follows the local clock.
                database += now.Year.ToString();
                database += now.Month.ToString();

                string snapshotDB = "ETSnapshot";
                //Get all forecasted tags
                string xmlString = dataOp.GetForecastedTags( database, snapshotDB );

                XmlDocument doc = new XmlDocument();
                doc.LoadXml( xmlString );

                XmlElement root = doc.DocumentElement;
                // As in CreateAllTagsNodes, attributes are read by position: 0 TAGID, 1 parent
                // name, 2 DBID, 3 variable name, 4 type.
                XmlNodeList tagList = root.SelectNodes( "Tag" );

                string typesString = "";
                string datasourcesString = "";
                string tagsString = "";


                foreach( XmlNode tag in tagList )
                {
                    string DBID = this.GetPartialDBID( tag.Attributes[ 2 ].InnerText );
                    // One Type per distinct partial DBID, found by a substring search over the
                    // Types markup built so far.
                    if( !typesString.Contains( DBID ) )
                    {
                        typesString += "<Type ";
                        // The Type's Name is the device label from GetDeviceTypefromDBID, which is
                        // empty for prefixes it does not know.
                        typesString += "Name='" + SecurityElement.Escape( this.GetDeviceTypefromDBID( tag.Attributes[ 2 ].InnerText ) ) + "' ";
                        typesString += "PartialDBID='" + DBID + "' ";
                        typesString += "/>";
                    }
                }

                Hashtable table = new Hashtable();

                foreach( XmlNode tag in tagList )
                {
                    // Datasources are de-duplicated on the parent name, and the DBID comes from
                    // the first row with that name.
                    if( !table.Contains( tag.Attributes[ 1 ].InnerText ) )
                    {
                        datasourcesString += "<Datasource ";
                        datasourcesString += "Name='" + SecurityElement.Escape( tag.Attributes[ 1 ].InnerText ) + "' ";
                        datasourcesString += "DBID='" + SecurityElement.Escape( tag.Attributes[ 2 ].InnerText ) + "' ";
                        datasourcesString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ 2 ].InnerText ) ) + "' ";
                        datasourcesString += "/>";

                        table.Add( tag.Attributes[ 1 ].InnerText, "1" );
                    }
                }


                table.Clear();
                table = null;
                foreach( XmlNode tag in tagList )
                {
                    tagsString += "<Tag ";
                    tagsString += "TAGID='" + SecurityElement.Escape( tag.Attributes[ 0 ].InnerText ) + "' ";
                    // Name and Type drop everything up to and including the first underscore;
                    // unlike the real-time trees, no alias lookup is done.
                    tagsString += "Name='" + SecurityElement.Escape( this.GetTagsName( tag.Attributes[ 3 ].InnerText ) ) + "' ";
                    tagsString += "Type='" + SecurityElement.Escape( this.GetTagsName( tag.Attributes[ 4 ].InnerText ) ) + "' ";
                    tagsString += "ParentName='" + SecurityElement.Escape( tag.Attributes[ 1 ].InnerText ) + "' ";
                    tagsString += "DBID='" + SecurityElement.Escape( tag.Attributes[ 2 ].InnerText ) + "' ";
                    tagsString += "PartialDBID='" + SecurityElement.Escape( this.GetPartialDBID( tag.Attributes[ 2 ].InnerText ) ) + "' ";
                    tagsString += "/>";
                }

                XmlNode typesElement = doc.CreateNode( XmlNodeType.Element, "Types", null );
                typesElement.InnerXml = typesString;
                XmlNode datasourcesElement = doc.CreateNode( XmlNodeType.Element, "Datasources", null );
                datasourcesElement.InnerXml = datasourcesString;
                XmlNode tagsElement = doc.CreateNode( XmlNodeType.Element, "Tags", null );
                tagsElement.InnerXml = tagsString;


                //sort the information by folder
                XmlNodeList typeNodeList =
                    typesElement.SelectNodes( "Type" );
                XmlNodeList datasourceNodeList =
                    datasourcesElement.SelectNodes( "Datasource" );
                foreach( XmlNode datasourceNode in datasourceNodeList )
                {
                    foreach( XmlNode typeNode in typeNodeList )
                    {
                        // Each Datasource moves into the Type with the same PartialDBID; since
                        // Types were made one per prefix, there is one match.
                        if( typeNode.Attributes[ "PartialDBID" ].Value.Equals(
                            datasourceNode.Attributes[ "PartialDBID" ].Value ) )
                        {
                            typeNode.AppendChild( datasourceNode );
                        }
                    }
                }

                typeNodeList =
                    typesElement.SelectNodes( "//Datasource" );
                XmlNodeList tempTagsNode = tagsElement.SelectNodes( "Tag" );
                foreach( XmlNode tempTagNode in tempTagsNode )
                {
                    foreach( XmlNode datasourceNode in typeNodeList )
                    {
                        // Tags go to the Datasource whose Name equals their ParentName; names are
                        // unique here, so each tag moves once.
                        if( datasourceNode.Attributes[ "Name" ].Value.Equals( tempTagNode.Attributes[ "ParentName" ].Value ) )
                        {
                            datasourceNode.AppendChild( tempTagNode );
                        }
                    }
                }
                // Result shape: <Types><Type Name='…' PartialDBID='…'><Datasource …><Tag
                // …/></Datasource></Type>…</Types>, one Type per device prefix.
                this.forecastedDataSourcesString = typesElement.OuterXml;
            }
            catch( Exception exp )
            {
                // Rebuilds the unpadded year-and-month suffix by the same rule, so the message
                // names the monthly table that was queried.
                String msg = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString();
                string message = "Failed to get Forecasted Data Sources From SQL Database... Data Tables: ETMonthAvg" + msg + " in ETSnapShot. \n\nError message: "
                    + exp.Message;
                MessageBox.Show( message );
                if (  this.logging  )
                { 	
                    XmlDocument doc = new XmlDocument();
                    string temp = "<Root><Error>GetForecastedTags - " + exp.Message + "</Error></Root>";
                    doc.LoadXml(temp);
                    doc.Save("ETTrend6Errors.xml");
                }
            }
        }
        
        #region    Properties

        /// <summary>
        /// gets the xml config section's tags nodelist element
        /// </summary>
        public XmlNodeList TagsNodeList
        {
            get
            {
                // Null when the Tags configuration section could not be read.
                return this.tagsNodeList;
            }
        }


        /// <summary>
        /// gets a Hashtable containing the trend name as the key
        /// and the trend XmlDoc as the value
        /// </summary>
        public System.Collections.Hashtable TrendsList
        {
            get
            {
                // Returns the field itself, so a caller's changes alter this form's table; values
                // are Datasource markup with no wrapper, as loaded from Trends.xml.
                return this.trendsList;
            }
        }


        /// <summary>
        /// gets the data source's string
        /// </summary>
        public string DataSourcesString
        {
            get
            {
                // Merged All Tags and By Area markup once loaded; empty if loading failed or the
                // run type is not SQL.
                return this.dataSourcesString;
            }
        }

        /// <summary>
        /// gets the forecasted data source's string
        /// </summary>
        public string ForecastedDataSourcesString
        {
            get
            {
                // Empty when the forecasted query failed or was not run.
                return this.forecastedDataSourcesString;
            }
        }

        /// <summary>
        /// gets the area data source's string
        /// </summary>
        public string AreaDataSourcesString
        {
            get
            {
                // Also read inside CreateAllTagsNodes to decide whether the merge happens.
                return this.areaDataSourcesString;
            }
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose( bool disposing )
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager( typeof( LFTreeView ) );
            // 
            // LFTreeView

            this.SuspendLayout();

            resources.ApplyResources( this, "$this" );

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LFTreeView";

            this.ResumeLayout( false );
        }
        #endregion
    }
}
