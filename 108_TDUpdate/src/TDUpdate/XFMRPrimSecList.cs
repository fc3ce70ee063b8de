/*
 * Holds a single record of two strings and a flag rather than a collection; every field can be
 * changed after construction.
 */
using System;


namespace TDUpdate
{
    public class XFMRPrimSecList
    {

        private string _EdgeUID;
        private bool _prim_sec;
        private string _XfmrUID;

        /// <summary>
        /// Defaults to empty strings and false, so reads never return null unless a null is
        /// assigned later.
        /// </summary>
        public XFMRPrimSecList()
        {
            _EdgeUID = string.Empty;
            _prim_sec = false;
            _XfmrUID = string.Empty;
        }

        /// <summary>
        /// Stores the arguments as given, with no null or empty checks.
        /// </summary>
        public XFMRPrimSecList(string EdgeUID, Boolean prim_sec, string XfmrUID)
        {
            this._EdgeUID = EdgeUID;
            this._prim_sec = prim_sec;
            this._XfmrUID = XfmrUID;
        }

        public string EdgeUID
        {
            get { return this._EdgeUID; }
            set { this._EdgeUID = value; }
        }

        public Boolean Prim_sec
        {
            get { return this._prim_sec; }
            set { this._prim_sec = value; }
        }

        public string XfmrUID
        {
            get { return this._XfmrUID; }
            set { this._XfmrUID = value; }
        }

    }
}
