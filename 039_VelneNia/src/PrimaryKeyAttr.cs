/*
 * Empty marker attribute; putting it on a property tags that property as a record's key.
 */
using system = System;


namespace VelneNia
{

    #region Devices
    public class PrimaryKeyAttr : system::Attribute
    { }
    #endregion
}
