// Namespaces of libraries that DataEx.ArcGISDomains, DistBranchesAndNodes, ProjectDatabase,
// JunctionsToEdges, DistributionXml and GISFeatures import but take no type from; none of them
// ships with the project.
namespace ODC10_Def.XMLDefClasses.ArcObjectsDef { }
namespace ODC10_Def.XMLDefClasses.Common.EDC { }
namespace ODC10_Def.XMLDefClasses.Common.LDC { }
namespace ODC10_Def.XMLDefClasses.Common.UC { }
namespace ODC10_Def.XMLDefClasses.CommonCode.ArcSDEFCodes.MapDomains { }
namespace UC.ObjectModel.SPMap.IL { }
namespace UC.ObjectModel.Utility { }
namespace UC.ObjectModel.eDataDict { }
namespace DBI_WA_31_DataAccess { }
namespace ETGlobalData { }
namespace ETOperations { }
namespace ETProjectConfigLib { }
namespace ET_GuidGenArcMap.AppCode.ETArcGIS_TD { }
namespace ET_Utilities { }
namespace Mapper { }
// ArcGIS namespaces imported without a type taken from them.
namespace ESRI.ArcGIS.Version { }
namespace ESRI.ArcGIS.MapControl { }
namespace ESRI.ArcGIS.DataSourcesOleDB { }
namespace ESRI.ArcGIS.DataSourcesGDB { }
namespace ESRI.ArcGIS.DataSourcesFile { }
namespace ESRI.ArcGIS.DataSourcesRaster { }
namespace ESRI.ArcGIS.ADF.CATIDs { }
namespace ESRI.ArcGIS.SystemUI { }
namespace ESRI.ArcGIS.System { }
namespace ESRI.ArcGIS.NetworkAnalystUI { }
namespace ESRI.ArcGIS.GeoDatabaseDistributed { }
namespace ESRI.ArcGIS.Framework { }
namespace ESRI.ArcGIS.Display { }
namespace ESRI.ArcGIS.ArcMapUI { }
namespace ESRI.NORRITIX.Utility { }
namespace TormeLia.Device.Generator.Type { }
namespace IxveFen.StructureClasses { }
namespace IxveFen.NorritixObjectClasses { }
namespace TELTERIX.TSDataGrid { }
