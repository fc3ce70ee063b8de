/*
 * Copy-constructs and destructs CTrollModelType records, fixed at 156 bytes, through raw pointers.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 156)]
internal partial struct CTrollModelType
{
   public static unsafe void EstConstruct(
      CTrollModelType* pTroll, CTrollModelType* pSource)
   {
      // The target pointer pTroll must not be null.
      pTroll->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CTrollModelType* pTroll)
   {
      pTroll->Destruct();
   }

}; // CTrollModelType
