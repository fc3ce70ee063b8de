/*
 * Static helpers copy-construct and destruct CTrollSizeType records, whose layout is fixed at 108
 * bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 108)]
internal partial struct CTrollSizeType
{
   public static unsafe void EstConstruct(
      CTrollSizeType* pTroll, CTrollSizeType* pSource)
   {
      // pTroll is dereferenced directly, so it must not be null.
      pTroll->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTrollSizeType* pTroll)
   {
      pTroll->Destruct();
   }

}; // CTrollSizeType
