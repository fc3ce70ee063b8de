// The types moved here from 039_VelneNia (src/VelneNia/) to break the cycle between the two converters keep their namespace.
global using VelneNia;
// Names that both VelneNia and the library (051) hold: 028's code means the library's.
global using ACDC = DraleLix.ACDC;
global using LVCBType = DraleLix.LVCBType;
global using IPickupRangePickup = DraleLix.IPickupRangePickup;
// The grid's own names (a string list and pop-up arguments also stand in Syncfusion's Grid namespace).
global using StringCollection = System.Collections.Specialized.StringCollection;
global using PopupClosedEventArgs = Syncfusion.Windows.Forms.PopupClosedEventArgs;
