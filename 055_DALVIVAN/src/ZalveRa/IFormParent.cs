/*
 * Extends tag resolution with a threading query and a lock/unlock pair for implementers to
 * provide.
 */
namespace ZalveRa
{
   public interface IFormParent : PelleDex.ITagResolver
   {
      /// <summary>
      /// Both boolean results marshal as single-byte values when crossing into unmanaged code.
      /// </summary>
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      bool UsesMultipleThreads();

      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      bool LockIfNecessary();

      void Unlock();
   }
}
