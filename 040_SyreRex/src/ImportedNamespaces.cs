// Namespaces the files import (DataEx.cs, DataEx.UnitsAndXml.cs) that hold nothing they use.
namespace IxveFen.FilterUtility { }
namespace TormeLia.Devices { }
