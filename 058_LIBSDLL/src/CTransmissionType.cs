/*
 * Copy-constructs and destructs CTransmissionType records in place through raw pointers;
 * StructLayout fixes each at 164 bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 164)]
internal partial struct CTransmissionType
{
   public static unsafe void EstConstruct(
      CTransmissionType* pTrans, CTransmissionType* pSource)
   {
      // pTrans must point at writable storage of that size.
      pTrans->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTransmissionType* pTrans)
   {
      pTrans->Destruct();
   }

}; // CTransmissionType
