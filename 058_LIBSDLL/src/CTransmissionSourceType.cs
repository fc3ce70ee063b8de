/*
 * Static helpers copy-construct and destruct CTransmissionSourceType records, whose layout is
 * fixed at 28 bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal partial struct CTransmissionSourceType
{
   public static unsafe void EstConstruct(
      CTransmissionSourceType* pTransSource, CTransmissionSourceType* pSource)
   {
      // pTransSource is dereferenced here, so it must not be null.
      pTransSource->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTransmissionSourceType* pTransSource)
   {
      pTransSource->Destruct();
   }

}; // CTransmissionSourceType
