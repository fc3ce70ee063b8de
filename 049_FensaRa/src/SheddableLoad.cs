/*
 * Presents one breaker's record, reached through a raw pointer, as a sheddable load. Every numeric
 * property reads the record when it is accessed, so later writes to the record show through, and
 * only SheddableLoadMW can be written back. The two names come from the meter and breaker tags
 * given at construction.
 */
namespace FensaRa
{
    public class SheddableLoad : ISheddableLoad
    {
        /// <summary>
        /// The record must stay valid and at the same address for as long as this object is used,
        /// since every property dereferences this pointer.
        /// </summary>
        private unsafe CCBData* _cbd;
        private FloatTagSupport _mmTag;
        private IntTagSupport _cbTag;

        public unsafe SheddableLoad(
            CCBData* cbd,
            FloatTagSupport mmTag,
            IntTagSupport cbTag)
        {
            _cbd = cbd;
            _mmTag = mmTag;
            _cbTag = cbTag;
        }

        #region ISheddableLoad Members

        unsafe float ISheddableLoad.SheddableLoadMW
        {
            get
            {
                return (*_cbd).SheddableLoadMW;
            }
            set
            {
                (*_cbd).SheddableLoadMW = value;
            }
        }

        unsafe float ISheddableLoad.TagLoadMW
        {
            get { return (*_cbd).TagLoadMW; }
        }

        unsafe float ISheddableLoad.StudyCaseLoadMW
        {
            get { return (*_cbd).StudyCaseLoadMW; }
        }

        unsafe float ISheddableLoad.PolarityFlag
        {
            get { return (*_cbd).PolarityFlag; }
        }

        unsafe byte ISheddableLoad.Status
        {
            get { return (*_cbd).CB_Status; }
        }

        unsafe byte ISheddableLoad.ActiveInPLC
        {
            get { return (*_cbd).ActiveInPLC; }
        }

        unsafe byte ISheddableLoad.GenShed
        {
            get { return (*_cbd).GenShed; }
        }

        unsafe ushort ISheddableLoad.Subsystem
        {
            get { return (*_cbd).Subsystem; }
        }

        string ISheddableLoad.MMName
        {
            get { return _mmTag.GetID(); }
        }

        string ISheddableLoad.CBName
        {
            get { return _cbTag.GetID(); }
        }

        unsafe byte ISheddableLoad.CBIsHot
        {
            get { return (*_cbd).CBIsHot; }
        }

        #endregion
    }
}
