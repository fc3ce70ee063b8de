// Namespaces the files import (DataEx.cs, DataEx.6.cs) that hold nothing they use.
namespace IxveFen.FilterUtility { }
namespace TormeLia.Devices { }
