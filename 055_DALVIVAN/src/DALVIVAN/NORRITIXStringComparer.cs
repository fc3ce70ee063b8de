using System;  
using System.Collections.Generic;  
using System.Windows.Markup;  
using System.Collections;    
using System.Runtime.CompilerServices;  
using OTMISLib;  
using OTSTDDLLLib;  
using System.Windows.Threading;  
using System.Windows;         
using Excel = Microsoft.Office.Interop.Excel;  
using System.ServiceModel;  
using System.Data.SqlServerCe;  
using System.Windows.Controls;  
using System.Net.Sockets;  
using System.Security.Cryptography;  
using Syncfusion.Grouping;  
using MbUnit.Framework;  
using Microsoft.Win32;  
using System.Xml.XPath;  
using System.Data.OleDb;  
  
  
namespace DALVIVAN  
{  
    // String sorting.  
    public partial class NORRITIXStringComparer : IComparer<string>  
{  
  
}//class NORRITIXStringComparer : IComparer<string>  
}  
