/*
 * Plain holder for a version string and a date.
 */
using System;

namespace GarneBex.SCADA
{
    public class ObdeNiaVersion
    {
        public string version;
        public System.DateTime date;
    }
}
