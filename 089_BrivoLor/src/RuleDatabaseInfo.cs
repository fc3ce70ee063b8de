/*
 * Record of a rule database's name, who altered and checked it and when, and which converts into a
 * RuleCheckerInfo.
 */
using System;
using System.Windows.Forms;

namespace BrivoLor
{
    public class RuleDatabaseInfo
    {
        #region variables
        public string Name;
        public string AlteredBy;
        public string CheckedBy;
        public int Purged;
        /// <summary>
        /// Both times default to DateTime.MinValue and Version to -1 until they are set.
        /// </summary>
        public int Version = -1;
        public DateTime AlteredTime = DateTime.MinValue;
        public DateTime CheckedTime = DateTime.MinValue;
        #endregion
        public RuleDatabaseInfo()
        {
        }

        public RuleCheckerInfo CheckerInfo()
        {
            RuleCheckerInfo info = new RuleCheckerInfo();
            info.Name = Name;
            info.AlteredBy = AlteredBy;
            info.AlteredTime = AlteredTime;
            info.CheckedBy = CheckedBy;
            info.CheckedTime = CheckedTime;
            // A check is flagged as needed when no checker is recorded, or when the last change
            // came after the last check. For example, if it was altered at 10:00 and checked at
            // 09:00, the flag is true.
            if (string.IsNullOrEmpty(info.CheckedBy))
            {
                info.CheckedFlag = true;
            }
            else
            {
                info.CheckedFlag = AlteredTime > CheckedTime;
            }
            return info;
        }
    }
}
