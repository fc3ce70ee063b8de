/*
 * Static helpers build a CTransmissionTempType from a source record and tear it down, with a fixed
 * 32-byte layout.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal partial struct CTransmissionTempType
{
   public static unsafe void EstConstruct(
      CTransmissionTempType* pTransTemp, CTransmissionTempType* pSource)
   {
      // The target pointer is dereferenced directly, so a null pTransTemp fails at once.
      pTransTemp->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTransmissionTempType* pTransTemp)
   {
      pTransTemp->Destruct();
   }

}; // CTransmissionTempType
