/*
 * Static helpers copy-construct and destruct CTrollMfrType records of fixed 32-byte layout in
 * place.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal partial struct CTrollMfrType
{
   public static unsafe void EstConstruct(
      CTrollMfrType* pTroll, CTrollMfrType* pSource)
   {
      // pTroll is dereferenced, so it must not be null.
      pTroll->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTrollMfrType* pTroll)
   {
      pTroll->Destruct();
   }

}; // CTrollMfrType
