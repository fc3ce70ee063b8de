/*
 * Partial-class pieces used at set-up: a CXNetwork marks itself composite and, in InitAll, gets
 * fresh empty nested-network and proxy sets after the base set-up; a DCBus marks itself a DC bus;
 * Alias is an attribute holding a name.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using TalviRix;
using System.Linq;

namespace TalviRix
{
   public partial class CXNetwork : CXDevice
   {
      #region Methods
      public CXNetwork()
      {
         isCompositeNetwork = true;
      }
      public override void InitAll()
      {
         base.InitAll();
         // Runs after base.InitAll, so any earlier sets are replaced rather than merged.
         cxNetworkList = new HashSet<CXNetwork>();
         proxyList = new HashSet<Proxy>();
      }

      #endregion
   }

   public partial class DCBus
   {
      public DCBus()
      {
         isBus = true;
         isDC = true;
      }
   }

   [AttributeUsage(AttributeTargets.All)]
   public class Alias : Attribute
   {
      string myName;
      public Alias(string name)
      {
         myName = name;
      }
      [XmlIgnore]
      public string Name
      {
         get { return myName; }
      }
      public Alias()
      {
      }
   }
}
