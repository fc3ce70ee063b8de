/*
 * Declares an empty public class in the RaldeLia namespace.
 */
using System.Data.SqlClient;
using System.Windows;

namespace RaldeLia
{
    public class DatabaseStations
    {             
    }
}
