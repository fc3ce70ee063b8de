/*
 * Bridges native-layout structs to managed objects: each struct keeps a GCHandle in a 4-byte int
 * slot, and the helpers here allocate, read, retarget, duplicate and free that handle. OCManager
 * operations reach the OpConManager through the handle at offset 4 of the OCManager, while
 * CalendarHandle and TariffHandle keep two strings at offsets 0 and 4 and an object handle at
 * offset 8. A slot must first get a handle from an allocator such as cfo or cfk, because the copy
 * routines only change the Target of the destination's existing handle. The free routines release
 * the handle and zero its slot. The remaining members are vector and list plumbing: iterators that
 * hold one pointer and step by 4 bytes, element destruction loops, and vector teardown that resets
 * the first, last and end pointers.
 */
#pragma warning disable 1591

namespace ObveRio
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Security;
    using ZentaRa;
    using DordeVex;

    internal unsafe partial class Module1
    {
        /// <summary>
        /// Two nm iterators are equal when the node pointer that chh stored in their first int is
        /// the same; the list argument that chh receives is never stored, so it plays no part in
        /// the comparison.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool chj(std.nm* c, std.nm* _Right)
        {
            return *(int*) c == *(int*) _Right;
        }

        /// <summary>
        /// Exact negation of chj. It compares only the stored node pointers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cgl(std.nm* c, std.nm* _Right)
        {
            return *(int*) c != *(int*) _Right;
        }

        /// <summary>
        /// no iterators hold the address of a ScheduleHandle* element, written by chl and moved by
        /// chn. Two of them differ when those addresses differ.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cgs(std.no* c, std.no* _Right)
        {
            return *(int*) c != *(int*) _Right;
        }

        /// <summary>
        /// Equality partner of cgs, using the same single int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cho(std.no* c, std.no* _Right)
        {
            return *(int*) c == *(int*) _Right;
        }

        /// <summary>
        /// Inequality for nq iterators over ProjectChangeHandle* slots; chq stores the address and
        /// chs moves it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cgz(std.nq* c, std.nq* _Right)
        {
            return *(int*) c != *(int*) _Right;
        }

        /// <summary>
        /// Equality partner of cgz.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cht(std.nq* c, std.nq* _Right)
        {
            return *(int*) c == *(int*) _Right;
        }

        /// <summary>
        /// Creates and starts the manager. cfj does not allocate a handle, so the slot at offset 4
        /// must already hold one. The byte at offset 8 is set to 1 even when Initialize returns
        /// false, and the caller receives only Initialize's result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cmn(OCManager* c)
        {
            // Address of the handle slot at offset 4. It is typed OCManager* and then
            // reinterpreted as nd* for the handle helpers.
            var pi = (OCManager*) (((IntPtr) c) + 4);
            cfj((nd*) pi, new DordeVex.OpConManager());
            // Initialize runs on the object just placed in the handle, so the order matters:
            // retarget first, then call through cnp.
            bool flag = cnp((nd*) pi).Initialize();
            *(((sbyte*) c) + 8) = (sbyte) 1;
            return flag;
        }

        /// <summary>
        /// Assigns one EASummaryHandle from another. ejj copies the string at offset 0, then the
        /// four floats at offsets 4, 8, 12 and 16 are copied raw. The handle at offset 20 is
        /// pointed at the same List&lt;EASummary&gt; object, so both structs then share one list
        /// instance.
        /// </summary>
        internal static unsafe EASummaryHandle* cmj(EASummaryHandle* c, EASummaryHandle* A_0)
        {
            ejj((ATL.jf*) c, (ATL.jf*) A_0);
            *(float*) (((IntPtr) c) + 4) = *(float*) (((IntPtr) A_0) + 4);
            *(float*) (((IntPtr) c) + 8) = *(float*) (((IntPtr) A_0) + 8);
            *(float*) (((IntPtr) c) + 12) = *(float*) (((IntPtr) A_0) + 12);
            *(float*) (((IntPtr) c) + 16) = *(float*) (((IntPtr) A_0) + 16);
            // cgd reads the source's Target. A zero slot makes the GCHandle conversion throw
            // InvalidOperationException.
            List<EASummary> summaries = cgd((ni*) (((IntPtr) A_0) + 20));
            // The destination's own handle is reused rather than replaced, so each struct still
            // owns exactly one handle to free later.
            nint ptr = new IntPtr(*(int*) (((IntPtr) c) + 20));
            GCHandle handle = (GCHandle) ptr;
            handle.Target = summaries;
            return c;
        }

        /// <summary>
        /// Pushes the edited calendar text into the manager. The result is false when c is null or
        /// the calendar handle targets null, and in those cases nothing is sent. Otherwise the
        /// result is whatever UpdateCalendar returns.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cmq(OCManager* d, CalendarHandle* c)
        {
            if (c != null)
            {
                var calendarPtr = (CalendarHandle*) (((IntPtr) c) + 8);
                // The slot at offset 8 is read twice, once here to test for null and once in cfn
                // to assign Content. Both reads return the same Target.
                if (cfm((ne*) calendarPtr) != null)
                {
                    // The string at offset 4 becomes the calendar's Content. new string(char*)
                    // copies characters up to the first null character.
                    string str = new string(ejk((ATL.ls*) (((IntPtr) c) + 4)));
                    cfn((ne*) calendarPtr).Content = str;
                    return cnp((nd*) (((IntPtr) d) + 4)).UpdateCalendar(cfm((ne*) calendarPtr));
                }
            }
            return false;
        }

        /// <summary>
        /// Copy assignment for CalendarHandle. The two strings at offsets 0 and 4 are copied with
        /// ejj. The destination's existing handle at offset 8 is then retargeted, so both handles
        /// reference the same Calendar object.
        /// </summary>
        internal static unsafe CalendarHandle* cmf(CalendarHandle* c, CalendarHandle* A_0)
        {
            ejj((ATL.jf*) c, (ATL.jf*) A_0);
            ejj((ATL.jf*) (((IntPtr) c) + 4), (ATL.jf*) (((IntPtr) A_0) + 4));
            Calendar calendar = cfm((ne*) (((IntPtr) A_0) + 8));
            nint ptr = new IntPtr(*(int*) (((IntPtr) c) + 8));
            GCHandle handle = (GCHandle) ptr;
            handle.Target = calendar;
            return c;
        }

        /// <summary>
        /// Same copy pattern as cmf, applied to the Tariff held at offset 8 of a TariffHandle.
        /// </summary>
        internal static unsafe TariffHandle* cmg(TariffHandle* c, TariffHandle* A_0)
        {
            ejj((ATL.jf*) c, (ATL.jf*) A_0);
            ejj((ATL.jf*) (((IntPtr) c) + 4), (ATL.jf*) (((IntPtr) A_0) + 4));
            Tariff tariff = cfq((nf*) (((IntPtr) A_0) + 8));
            nint ptr = new IntPtr(*(int*) (((IntPtr) c) + 8));
            GCHandle handle = (GCHandle) ptr;
            handle.Target = tariff;
            return c;
        }

        internal static unsafe void cmo(OCManager* c)
        {
        }

        internal static unsafe MeterPMaxHandle* cmi(MeterPMaxHandle* c, MeterPMaxHandle* A_0) => c;

        internal static unsafe OCManager* OCMgr() => opConsManager;

        /// <summary>
        /// Calls ForceTariffCacheCleared on the manager held at offset 4. It returns nothing and
        /// does not check the outcome.
        /// </summary>
        internal static unsafe void cms(OCManager* c)
        {
            cnp((nd*) (((IntPtr) c) + 4)).ForceTariffCacheCleared();
        }

        /// <summary>
        /// Deletes by the string at offset 0 of the TariffHandle, which is the slot cmu uses as the
        /// tariff ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cmt(OCManager* c, TariffHandle* t)
        {
            return cnp((nd*) (((IntPtr) c) + 4)).DeleteTariff(new string(ejk((ATL.ls*) t)));
        }

        /// <summary>
        /// Unlike the calendar overload, this one has no null checks. A null t, or a handle whose
        /// Target is null, fails on the Content assignment before UpdateTariff is ever called.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cmq(OCManager* c, TariffHandle* t)
        {
            string str = new string(ejk((ATL.ls*) (((IntPtr) t) + 4)));
            cfr((nf*) (((IntPtr) t) + 8)).Content = str;
            return cnp((nd*) (((IntPtr) c) + 4)).UpdateTariff(cfq((nf*) (((IntPtr) t) + 8)));
        }

        /// <summary>
        /// Adds a tariff built from the handle: the ID comes from offset 0 and Content from offset
        /// 4. On success the handle at offset 8 is pointed at the tariff the manager returns for
        /// that ID. On failure the function returns false and the handle is left untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cmu(OCManager* c, TariffHandle* t)
        {
            var tariff = new ZentaRa.Tariff();
            string str = new string(ejk((ATL.ls*) (((IntPtr) t) + 4)));
            string str2 = new string(ejk((ATL.ls*) t));
            tariff.ID = str2;
            tariff.Content = str;
            OCManager* pi = (OCManager*) (((IntPtr) c) + 4);
            if (cnp((nd*) pi).AddTariff(tariff))
            {
                // The lookup by str2 decides what the handle stores: whatever GetTariff returns
                // for that ID, not necessarily the local tariff instance.
                ZentaRa.Tariff tariff2 = cnp((nd*) pi).GetTariff(str2);
                cnr((nf*) (((IntPtr) t) + 8), tariff2);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns the int slot back into a GCHandle and casts its Target. An unset Target gives
        /// null, and a Target of another type throws InvalidCastException. A zeroed slot, as left
        /// by cfl, makes the conversion throw InvalidOperationException.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Calendar cfm(ne* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Calendar) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Same read as cfm; both names return the same object from the same slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Calendar cfn(ne* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Calendar) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Reads the Tariff held by an nf slot; it fails in the same ways as cfm.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Tariff cfq(nf* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Tariff) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Duplicate of cfq. cmq uses this one for the Content write.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Tariff cfr(nf* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Tariff) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Reads the Schedule held by an ng slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Schedule cfu(ng* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Schedule) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Same read as cfu.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Schedule cfv(ng* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (Schedule) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Reads the ProjectChange held by an nh slot; cfy uses it as the source of an assignment.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe ProjectChange cfz(nh* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (ProjectChange) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Same read as cfz.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe ProjectChange cga(nh* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (ProjectChange) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Reads the List&lt;EASummary&gt; held by an ni slot, which cmj uses as its copy source.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe List<EASummary> cgd(ni* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (List<EASummary>) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Reads the OpConManager from an nd slot. cnp-based calls in this file go through the same
        /// kind of slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe OpConManager chc(nd* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            return (OpConManager) ((GCHandle) ptr).Target;
        }

        /// <summary>
        /// Allocates a fresh handle whose Target is null and stores its value in the slot. This is
        /// the setup that retargeting routines such as cmg and cnr rely on. The IntPtr is narrowed
        /// to int, which matches the 4-byte slot layout used throughout.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe nf* cfo(nf* c)
        {
            var ptr = (IntPtr) GCHandle.Alloc(null);
            *((int*) c) = (int) ptr.ToPointer();
            return c;
        }

        /// <summary>
        /// Allocator for Calendar slots, so cfm returns null until a Target is set.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe ne* cfk(ne* c)
        {
            var ptr = (IntPtr) GCHandle.Alloc(null);
            *((int*) c) = (int) ptr.ToPointer();
            return c;
        }

        /// <summary>
        /// Allocator for Schedule slots.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe ng* cfs(ng* c)
        {
            var ptr = (IntPtr) GCHandle.Alloc(null);
            *((int*) c) = (int) ptr.ToPointer();
            return c;
        }

        /// <summary>
        /// Allocator for ProjectChange slots. It does not read the old value of the slot, so that
        /// value is never freed.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe nh* cfw(nh* c)
        {
            var ptr = (IntPtr) GCHandle.Alloc(null);
            *((int*) c) = (int) ptr.ToPointer();
            return c;
        }

        /// <summary>
        /// Allocator for the EASummary list slot at offset 20.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe ni* cgb(ni* c)
        {
            var ptr = (IntPtr) GCHandle.Alloc(null);
            *((int*) c) = (int) ptr.ToPointer();
            return c;
        }

        /// <summary>
        /// Frees the handle and zeroes the slot. A second call, or any later read through chc,
        /// converts 0 back to a GCHandle and throws InvalidOperationException.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cfi(nd* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Frees a Calendar slot; afterwards cfm/cfn on this slot throw.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cfl(ne* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Frees a Tariff slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cfp(nf* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Frees a Schedule slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cft(ng* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Frees a ProjectChange slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cfx(nh* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Frees the EASummary list slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void cgc(ni* c)
        {
            nint ptr = new IntPtr(*(int*) c);
            ((GCHandle) ptr).Free();
            *((int*) c) = 0;
        }

        /// <summary>
        /// Assignment between nd slots. The source's Target is copied into the destination's
        /// existing handle, so the two slots keep separate handles to the same object, and each
        /// must be freed on its own.
        /// </summary>
        internal static unsafe nd* cfj(nd* c, nd* r)
        {
            OpConManager manager = chc(r);
            nint ptr = new IntPtr(*(int*) c);
            GCHandle handle = (GCHandle) ptr;
            handle.Target = manager;
            return c;
        }

        /// <summary>
        /// Assignment for nh slots, in the same way as cfj.
        /// </summary>
        internal static unsafe nh* cfy(nh* c, nh* r)
        {
            ProjectChange change = cfz(r);
            nint ptr = new IntPtr(*(int*) c);
            GCHandle handle = (GCHandle) ptr;
            handle.Target = change;
            return c;
        }

        /// <summary>
        /// Copy construction: it allocates a new handle targeting the source's object and writes it
        /// into c without reading c first. If c already held a handle, that handle is overwritten
        /// and never freed.
        /// </summary>
        internal static unsafe nd* cfh(nd* c, nd* r)
        {
            nint ptr = new IntPtr(*(int*) r);
            nint ptr2 = (IntPtr) GCHandle.Alloc(((GCHandle) ptr).Target);
            *((int*) c) = (int) ptr2.ToPointer();
            return c;
        }

        /// <summary>
        /// Copy constructor for nh slots. It does not take the place of the one-argument cfw
        /// allocator; it sits alongside it as an overload.
        /// </summary>
        internal static unsafe nh* cfw(nh* c, nh* r)
        {
            nint ptr = new IntPtr(*(int*) r);
            nint ptr2 = (IntPtr) GCHandle.Alloc(((GCHandle) ptr).Target);
            *((int*) c) = (int) ptr2.ToPointer();
            return c;
        }

        /// <summary>
        /// Vector destructor entry point; all the work happens in chd.
        /// </summary>
        internal static unsafe void cge(std.lc* c) => chd(c);

        /// <summary>
        /// Tears down a vector of ATL.jf whose first, last and end pointers sit at offsets 0, 4 and
        /// 8. A null first pointer means nothing was allocated, so the call does nothing. Otherwise
        /// each element is destroyed, the buffer is deleted and all three pointers are zeroed,
        /// which makes a second call harmless.
        /// </summary>
        internal static unsafe void chd(std.lc* c)
        {
            if (*((int*) c) != 0)
            {
                eiv((std._Container_base0*) c);
                // Element destruction runs over [first, last) before the buffer is deleted, so no
                // element is touched after its memory is released.
                chw(c, (ATL.jf*) *((int*) c), (ATL.jf*) *(int*) (((IntPtr) c) + 4));
                delete((void*) *((int*) c));
                *((int*) c) = 0;
                *(int*) (((IntPtr) c) + 4) = 0;
                *(int*) (((IntPtr) c) + 8) = 0;
            }
        }

        /// <summary>
        /// Destructor entry point for the ld vector; che does the work.
        /// </summary>
        internal static unsafe void cgf(std.ld* c) => che(c);

        /// <summary>
        /// Builds an iterator from the list's first int, the head node pointer.
        /// </summary>
        internal static unsafe std.nk* cgh(std.nj* c, std.nk* d)
        {
            *((int*) d) = *((int*) c);
            return d;
        }

        /// <summary>
        /// Returns the same head pointer, retyped as a pointer to node links.
        /// </summary>
        internal static unsafe std.nt** chf(std.nj* c) => (std.nt**) *((int*) c);

        /// <summary>
        /// The list pointer is accepted but not stored; the iterator holds only the node.
        /// </summary>
        internal static unsafe std.nk* cgi(std.nk* c, std.nt* _Pnode, std.nu* _Plist)
        {
            *((int*) c) = (int) _Pnode;
            return c;
        }

        /// <summary>
        /// Default-constructed iterator holding a null node.
        /// </summary>
        internal static unsafe std.nk* cgi(std.nk* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// The value lives 0x10 bytes into a node, after the three 4-byte links at offsets 0, 4 and
        /// 8 and the bytes at 12 and 13. For example, a node at 0x1000 yields 0x1010. A null
        /// iterator gives the address 0x10.
        /// </summary>
        internal static unsafe std.nl* cgj(std.nk* c)
        {
            return (std.nl*) (*((int*) c) + 0x10);
        }

        /// <summary>
        /// Same offset arithmetic as cgj.
        /// </summary>
        internal static unsafe std.nl* chg(std.nk* c)
        {
            return (std.nl*) (*((int*) c) + 0x10);
        }

        /// <summary>
        /// Advances in place through cif, which treats the iterator as the oh layout; it works
        /// because every iterator type here stores only the node pointer.
        /// </summary>
        internal static unsafe std.nk* cgk(std.nk* c)
        {
            cif((std.oh*) c);
            return c;
        }

        /// <summary>
        /// nm twin of cgi; only the node is stored.
        /// </summary>
        internal static unsafe std.nm* chh(std.nm* c, std.nt* _Pnode, std.nu* _Plist)
        {
            *((int*) c) = (int) _Pnode;
            return c;
        }

        /// <summary>
        /// Null nm iterator.
        /// </summary>
        internal static unsafe std.nm* chh(std.nm* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// nm counterpart of cgj, also at +0x10.
        /// </summary>
        internal static unsafe std.nl* cid(std.nm* c)
        {
            return (std.nl*) (*((int*) c) + 0x10);
        }

        /// <summary>
        /// Advances an nm iterator through the same cif routine.
        /// </summary>
        internal static unsafe std.nm* chi(std.nm* c)
        {
            cif((std.oh*) c);
            return c;
        }

        /// <summary>
        /// Destructor entry point for the ScheduleHandle* vector.
        /// </summary>
        internal static unsafe void cgm(std.lf* c) => chk(c);

        /// <summary>
        /// Begin iterator taken from the first pointer at offset 0.
        /// </summary>
        internal static unsafe std.nn* cgn(std.lf* c, std.nn* d)
        {
            *((int*) d) = *((int*) c);
            return d;
        }

        /// <summary>
        /// End iterator taken from the last pointer at offset 4.
        /// </summary>
        internal static unsafe std.nn* cgo(std.lf* c, std.nn* d)
        {
            *((int*) d) = *(int*) (((IntPtr) c) + 4);
            return d;
        }

        /// <summary>
        /// Stores the element address; the vector argument is ignored.
        /// </summary>
        internal static unsafe std.nn* cgp(std.nn* c, ScheduleHandle** _Parg, std._Container_base0* _Pvector)
        {
            *((int*) c) = (int) _Parg;
            return c;
        }

        internal static unsafe std.nn* cgp(std.nn* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// Dereferencing returns the stored element address itself.
        /// </summary>
        internal static unsafe ScheduleHandle** cgq(std.nn* c)
        {
            return (ScheduleHandle**) *((int*) c);
        }

        /// <summary>
        /// Steps one 4-byte ScheduleHandle* slot, for example 0x2000 to 0x2004. There is no bounds
        /// check against the end pointer.
        /// </summary>
        internal static unsafe std.nn* cgr(std.nn* c)
        {
            *((int*) c) = *((int*) c) + 4;
            return c;
        }

        /// <summary>
        /// no iterator constructor; only the element address is kept.
        /// </summary>
        internal static unsafe std.no* chl(std.no* c, ScheduleHandle** _Parg, std._Container_base0* _Pvector)
        {
            *((int*) c) = (int) _Parg;
            return c;
        }

        internal static unsafe void cij(std.no* c, std.no* A_0)
        {
        }

        /// <summary>
        /// Null no iterator.
        /// </summary>
        internal static unsafe std.no* chl(std.no* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// Returns the element address held by the iterator.
        /// </summary>
        internal static unsafe ScheduleHandle** chm(std.no* c)
        {
            return (ScheduleHandle**) *((int*) c);
        }

        /// <summary>
        /// Same 4-byte step as cgr.
        /// </summary>
        internal static unsafe std.no* chn(std.no* c)
        {
            *((int*) c) = *((int*) c) + 4;
            return c;
        }

        /// <summary>
        /// Destructor entry point for the ProjectChangeHandle* vector.
        /// </summary>
        internal static unsafe void cgt(std.lg* c) => chp(c);

        /// <summary>
        /// Begin iterator taken from offset 0 of the vector.
        /// </summary>
        internal static unsafe std.np* cgu(std.lg* c, std.np* d)
        {
            *((int*) d) = *((int*) c);
            return d;
        }

        /// <summary>
        /// End iterator taken from offset 4.
        /// </summary>
        internal static unsafe std.np* cgv(std.lg* c, std.np* d)
        {
            *((int*) d) = *(int*) (((IntPtr) c) + 4);
            return d;
        }

        /// <summary>
        /// np constructor; the vector argument is unused.
        /// </summary>
        internal static unsafe std.np* cgw(std.np* c, ProjectChangeHandle** _Parg, std._Container_base0* _Pvector)
        {
            *((int*) c) = (int) _Parg;
            return c;
        }

        /// <summary>
        /// Null np iterator.
        /// </summary>
        internal static unsafe std.np* cgw(std.np* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// Returns the ProjectChangeHandle* slot address.
        /// </summary>
        internal static unsafe ProjectChangeHandle** cgx(std.np* c)
        {
            return (ProjectChangeHandle**) *((int*) c);
        }

        /// <summary>
        /// Advances by one 4-byte slot.
        /// </summary>
        internal static unsafe std.np* cgy(std.np* c)
        {
            *((int*) c) = *((int*) c) + 4;
            return c;
        }

        /// <summary>
        /// nq constructor, which the nq comparisons read back.
        /// </summary>
        internal static unsafe std.nq* chq(std.nq* c, ProjectChangeHandle** _Parg, std._Container_base0* _Pvector)
        {
            *((int*) c) = (int) _Parg;
            return c;
        }

        internal static unsafe void cin(std.nq* c, std.nq* A_0)
        {
        }

        /// <summary>
        /// Null nq iterator.
        /// </summary>
        internal static unsafe std.nq* chq(std.nq* c)
        {
            *((int*) c) = 0;
            return c;
        }

        /// <summary>
        /// Returns the stored slot address.
        /// </summary>
        internal static unsafe ProjectChangeHandle** chr(std.nq* c)
        {
            return (ProjectChangeHandle**) *((int*) c);
        }

        /// <summary>
        /// Advances by one 4-byte slot.
        /// </summary>
        internal static unsafe std.nq* chs(std.nq* c)
        {
            *((int*) c) = *((int*) c) + 4;
            return c;
        }

        internal static unsafe std.nl* chu(std.nl* _Val)
        {
            return _Val;
        }

        internal static unsafe std.nl* cke(std.nl* _Val)
        {
            return _Val;
        }

        /// <summary>
        /// Calls eji on each 4-byte element from _First up to _Last. Equal bounds do nothing. _Last
        /// must be reachable in 4-byte steps, because the loop stops only on exact equality.
        /// </summary>
        internal static unsafe void chw(std.lc* c, ATL.jf* _First, ATL.jf* _Last)
        {
            ATL.jf* jfPtr = _First;
            if (_First != _Last)
            {
                do
                {
                    eji(jfPtr);
                    jfPtr = (ATL.jf*) (((IntPtr) jfPtr) + 4);
                }
                while (jfPtr != _Last);
            }
        }

        /// <summary>
        /// Same teardown as chd but with no per-element destructor call: the buffer is released and
        /// the pointers are zeroed only when first is non-null.
        /// </summary>
        internal static unsafe void che(std.ld* c)
        {
            if (*((int*) c) != 0)
            {
                eiv((std._Container_base0*) c);
                delete((void*) *((int*) c));
                *((int*) c) = 0;
                *(int*) (((IntPtr) c) + 4) = 0;
                *(int*) (((IntPtr) c) + 8) = 0;
            }
        }

        /// <summary>
        /// Teardown for the ScheduleHandle* vector. The pointed-to handles are not destroyed; only
        /// the pointer buffer is deleted.
        /// </summary>
        internal static unsafe void chk(std.lf* c)
        {
            if (*((int*) c) != 0)
            {
                eiv((std._Container_base0*) c);
                delete((void*) *((int*) c));
                *((int*) c) = 0;
                *(int*) (((IntPtr) c) + 4) = 0;
                *(int*) (((IntPtr) c) + 8) = 0;
            }
        }

        /// <summary>
        /// Same teardown for the ProjectChangeHandle* vector.
        /// </summary>
        internal static unsafe void chp(std.lg* c)
        {
            if (*((int*) c) != 0)
            {
                eiv((std._Container_base0*) c);
                delete((void*) *((int*) c));
                *((int*) c) = 0;
                *(int*) (((IntPtr) c) + 4) = 0;
                *(int*) (((IntPtr) c) + 8) = 0;
            }
        }

        internal static unsafe std.oa* chx(std.nz* c, std.oa* d)
        {
            return d;
        }

        internal static unsafe std.oa* cip(std.oa* c)
        {
            return c;
        }

        /// <summary>
        /// The count is ignored; the whole buffer is released with delete.
        /// </summary>
        internal static unsafe void chy(std.oa* c, ATL.jf* _Ptr, uint _Count)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe std.oe* cia(std.od* c, std.oe* d)
        {
            return d;
        }

        internal static unsafe std.oe* cir(std.oe* c)
        {
            return c;
        }

        /// <summary>
        /// Releases a _SYSTEMTIME buffer; the count is unused.
        /// </summary>
        internal static unsafe void cib(std.oe* c, _SYSTEMTIME* _Ptr, uint _Count)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe void chz(std.ld* c, _SYSTEMTIME* _First, _SYSTEMTIME* _Last)
        {
        }

        internal static unsafe void cig(std.lf* c, ScheduleHandle** _First, ScheduleHandle** _Last)
        {
        }

        /// <summary>
        /// Address of the byte at offset 13 of a node, next to the byte at 12 and before the value
        /// at 0x10.
        /// </summary>
        internal static unsafe sbyte* cis(std.nt* _Pnode)
        {
            return ((sbyte*) (((IntPtr) _Pnode) + 13));
        }

        /// <summary>
        /// Link stored at node offset 0.
        /// </summary>
        internal static unsafe std.nt** cic(std.nt* _Pnode)
        {
            return (std.nt**) _Pnode;
        }

        /// <summary>
        /// Link stored at node offset 4.
        /// </summary>
        internal static unsafe std.nt** cit(std.nt* _Pnode)
        {
            return (std.nt**) (((IntPtr) _Pnode) + 4);
        }

        /// <summary>
        /// Link stored at node offset 8.
        /// </summary>
        internal static unsafe std.nt** ciu(std.nt* _Pnode)
        {
            return (std.nt**) (((IntPtr) _Pnode) + 8);
        }

        /// <summary>
        /// Same value address as cgj, computed straight from the node.
        /// </summary>
        internal static unsafe std.nl* civ(std.nt* _Pnode)
        {
            return (std.nl*) (((IntPtr) _Pnode) + 0x10);
        }

        /// <summary>
        /// oh iterator constructor; only the node is stored, which is what lets cgk and chi pass
        /// other iterator types to cif.
        /// </summary>
        internal static unsafe std.oh* cie(std.oh* c, std.nt* _Pnode, std.nu* _Plist)
        {
            *((int*) c) = (int) _Pnode;
            return c;
        }

        internal static unsafe std.oh* cie(std.oh* c)
        {
            *((int*) c) = 0;
            return c;
        }

        internal static unsafe void cik(std.lg* c, ProjectChangeHandle** _First, ProjectChangeHandle** _Last)
        {
        }

        /// <summary>
        /// Buffer release for ProjectChangeHandle* storage; the count is unused.
        /// </summary>
        internal static unsafe void cim(std.oo* c, ProjectChangeHandle** _Ptr, uint _Count)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe std.oj* cih(std.oi* c, std.oj* d)
        {
            return d;
        }

        /// <summary>
        /// Buffer release for ScheduleHandle* storage.
        /// </summary>
        internal static unsafe void cii(std.oj* c, ScheduleHandle** _Ptr, uint _Count)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe std.oo* cil(std.om* c, std.oo* d)
        {
            return d;
        }

        /// <summary>
        /// This tag selects the ckf overload that destroys each ATL.jf. The scalar tags from ckl
        /// and ckm select the ckh and cki overloads, which have empty bodies.
        /// </summary>
        internal static unsafe std._Nonscalar_ptr_iterator_tag ckj(ATL.jf* A_0, ATL.jf* A_1) => 
            new std._Nonscalar_ptr_iterator_tag();

        /// <summary>
        /// Tagged form of the element destruction loop; it behaves exactly like chw.
        /// </summary>
        internal static unsafe void ckf(ATL.jf* _First, ATL.jf* _Last, std.oa* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
        {
            if (_First != _Last)
            {
                do
                {
                    eji(_First);
                    _First = (ATL.jf*) (((IntPtr) _First) + 4);
                }
                while (_First != _Last);
            }
        }

        internal static unsafe std._Nonscalar_ptr_iterator_tag ckk(_SYSTEMTIME* A_0, _SYSTEMTIME* A_1) => 
            new std._Nonscalar_ptr_iterator_tag();

        internal static unsafe void ckg(_SYSTEMTIME* _First, _SYSTEMTIME* _Last, std.oe* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
        {
        }

        internal static unsafe std._Scalar_ptr_iterator_tag ckl(ScheduleHandle** A_0, ScheduleHandle** A_1) => 
            new std._Scalar_ptr_iterator_tag();

        internal static unsafe void ckh(ScheduleHandle** _First, ScheduleHandle** _Last, std.oj* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
        {
        }

        internal static unsafe std._Scalar_ptr_iterator_tag ckm(ProjectChangeHandle** A_0, ProjectChangeHandle** A_1) => 
            new std._Scalar_ptr_iterator_tag();

        internal static unsafe void cki(ProjectChangeHandle** _First, ProjectChangeHandle** _Last, std.oo* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
        {
        }

        /// <summary>
        /// Forwards to cfe.
        /// </summary>
        internal static unsafe void ckc(ATL.lt* c)
        {
            cfe(c);
        }

        /// <summary>
        /// Destroys one element; the allocator argument is unused.
        /// </summary>
        internal static unsafe void ckr(std.os* c, ATL.jf* _Ptr)
        {
            eji(_Ptr);
        }

        internal static unsafe std.os* cjb(std.os* c)
        {
            return c;
        }

        /// <summary>
        /// Frees the storage of one element; the size argument is unused.
        /// </summary>
        internal static unsafe void cio(std.os* c, ATL.jf* _Ptr, uint __unnamed001)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe void cks(std.ot* c, _SYSTEMTIME* _Ptr)
        {
        }

        internal static unsafe std.ot* cjc(std.ot* c)
        {
            return c;
        }

        /// <summary>
        /// Frees _SYSTEMTIME storage without destroying anything first.
        /// </summary>
        internal static unsafe void ciq(std.ot* c, _SYSTEMTIME* _Ptr, uint __unnamed001)
        {
            delete((void*) _Ptr);
        }

        /// <summary>
        /// Frees ScheduleHandle* storage.
        /// </summary>
        internal static unsafe void cix(std.ou* c, ScheduleHandle** _Ptr, uint __unnamed001)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe std.oj* ciy(std.oj* c)
        {
            return c;
        }

        /// <summary>
        /// Frees ProjectChangeHandle* storage.
        /// </summary>
        internal static unsafe void ciz(std.ov* c, ProjectChangeHandle** _Ptr, uint __unnamed001)
        {
            delete((void*) _Ptr);
        }

        internal static unsafe std.oo* cja(std.oo* c)
        {
            return c;
        }

        internal static unsafe std.ou* cjd(std.ou* c)
        {
            return c;
        }

        internal static unsafe std.ov* cje(std.ov* c)
        {
            return c;
        }

        /// <summary>
        /// Static-allocator form of ckr.
        /// </summary>
        internal static unsafe void ckp(std.os* _Al, ATL.jf* _Ptr)
        {
            eji(_Ptr);
        }

        internal static unsafe void ckq(std.ot* _Al, _SYSTEMTIME* _Ptr)
        {
        }

        /// <summary>
        /// Untagged overload with the same loop and the same exact-end requirement as chw.
        /// </summary>
        internal static unsafe void ckf(ATL.jf* _First, ATL.jf* _Last, std.oa* _Al)
        {
            ATL.jf* jfPtr = _First;
            if (_First != _Last)
            {
                do
                {
                    eji(jfPtr);
                    jfPtr = (ATL.jf*) (((IntPtr) jfPtr) + 4);
                }
                while (jfPtr != _Last);
            }
        }

        /// <summary>
        /// Destroys a single ATL.jf through eji.
        /// </summary>
        internal static unsafe void ckn(std.oa* c, ATL.jf* _Ptr)
        {
            eji(_Ptr);
        }

        internal static unsafe void ckg(_SYSTEMTIME* _First, _SYSTEMTIME* _Last, std.oe* _Al)
        {
        }

        internal static unsafe void cko(std.oe* c, _SYSTEMTIME* _Ptr)
        {
        }

        internal static unsafe void ckh(ScheduleHandle** _First, ScheduleHandle** _Last, std.oj* _Al)
        {
        }

        internal static unsafe void cki(ProjectChangeHandle** _First, ProjectChangeHandle** _Last, std.oo* _Al)
        {
        }

        /// <summary>
        /// Runs eji on c, then deletes c only when bit 0 of A_0 is set. For example, A_0 = 1
        /// destroys and frees, while A_0 = 0 only destroys. The same pointer is returned either
        /// way, even after it has been freed.
        /// </summary>
        internal static unsafe void* ckt(ATL.jf* c, uint A_0)
        {
            eji(c);
            if ((A_0 & 1) != 0)
            {
                delete((void*) c);
            }
            return (void*) c;
        }

        /// <summary>
        /// Each of these constructors ignores pszCategoryName and returns c unchanged, so nothing
        /// in the struct is written.
        /// </summary>
        internal static unsafe ATL.ow* cjf(ATL.ow* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qb* cju(ATL.qb* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qd* cjv(ATL.qd* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qf* cjw(ATL.qf* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qh* cjx(ATL.qh* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qj* cjy(ATL.qj* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.ql* cjz(ATL.ql* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qn* cka(ATL.qn* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.qp* ckb(ATL.qp* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.oy* cjg(ATL.oy* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pa* cjh(ATL.pa* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pc* cji(ATL.pc* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pe* cjj(ATL.pe* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pg* cjk(ATL.pg* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pi* cjl(ATL.pi* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pk* cjm(ATL.pk* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pm* cjn(ATL.pm* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.po* cjo(ATL.po* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pq* cjp(ATL.pq* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.ps* cjq(ATL.ps* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pu* cjr(ATL.pu* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.px* cjs(ATL.px* c, char* pszCategoryName)
        {
            return c;
        }

        internal static unsafe ATL.pz* cjt(ATL.pz* c, char* pszCategoryName)
        {
            return c;
        }

        /// <summary>
        /// ahs becomes true only after bpn returns, so if bpn throws, the flag stays unset.
        /// </summary>
        internal static unsafe void cme()
        {
            bpn();
            ahs = true;
        }
    }
}
