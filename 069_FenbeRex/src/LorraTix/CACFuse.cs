/*
 * AC fuse device. It marks itself AC when built from element properties, clones itself under the
 * default database id, and retags plain CFuse properties as CACFuse before the base applies them.
 */
using System.Drawing.Drawing2D;

using RenvaRex;

using BrivoLor;

using Syncfusion.Windows.Forms;

namespace LorraTix
{
   /// <summary>
   /// CACFuse device class.
   /// </summary>
   public class CACFuse : LorraTix.CFuse
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public CACFuse()
          : base()
      {
      }

      public CACFuse(CGraphProperties GraphProps)
         : base(GraphProps)
      {
      }

      public CACFuse(CGraphElementProperties Properties)
         : base(Properties)
      {
         // Only this constructor sets ACDC; the other two leave it to the base.
         ACDC = FuseVoltageEnum.AC;
      }

      internal override object Clone()
      {
         CGraphElementProperties props = (CGraphElementProperties)this.Properties.Clone();
         // The clone gets DefaultDBID rather than the source element's id.
         props.m_DBID = DefaultDBID;
         CACFuse cfo = new CACFuse(props);
         cfo.CopyFrom(this);
         return cfo;
      }

      internal override void ApplyProperties(CGraphElementProperties Props)
      {
         if (Props != null) 
         {
            if (Props.m_ElementType == typeof(CFuse))
               Props.m_ElementType = typeof(LorraTix.CACFuse);
         }
         base.ApplyProperties(Props);
      }
   }
}
