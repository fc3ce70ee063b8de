/*
 * Copy-construct and destruct helpers for two native 64-byte structs, LibAccXMLPh and
 * LibAccXMLGrd, each working in place through raw pointers.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal partial struct LibAccXMLPh
{
   public static unsafe void EstConstruct(
      LibAccXMLPh* pLibPh, LibAccXMLPh* pSource)
   {
      // pLibPh is dereferenced directly, so it must not be null.
      pLibPh->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(LibAccXMLPh* pLibPh)
   {
      pLibPh->Destruct();
   }

}; // LibAccXMLPh

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal partial struct LibAccXMLGrd
{
   /// <summary>
   /// Mirrors the LibAccXMLPh helper; pLibGrd must not be null.
   /// </summary>
   public static unsafe void EstConstruct(
      LibAccXMLGrd* pLibGrd, LibAccXMLGrd* pSource)
   {
      pLibGrd->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(LibAccXMLGrd* pLibGrd)
   {
      pLibGrd->Destruct();
   }

}; // LibAccXMLGrd
