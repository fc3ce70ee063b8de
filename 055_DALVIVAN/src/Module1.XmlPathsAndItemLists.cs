/*
 * Helpers for this partial class fall into two groups. The XML group walks a loaded XmlDocument to
 * build slash-separated element paths and attribute maps keyed "element_attribute". It types each
 * attribute value as SQL float or nvarchar(60), or formats it as a SQL literal: GetSqlColumnType
 * feeds FormatSqlLiteral, and both feed the attribute collectors. The native group is thin
 * wrappers over pointer-typed records: release and free helpers, allocators that cap an element
 * count before multiplying by a fixed element size, accessors over a few static BlockRef pointers,
 * and many members that return fixed values. Several accessors ignore their record argument, so
 * cnvu, cnvx, cnvw and cnvt are shared by all callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using FenbeRex;

internal partial class Module1
{
    /// <summary>
    /// Reinterprets the handle as a Record76Bytes16 pointer and forwards it to cpfl; the next two
    /// Release wrappers follow the same cast-and-forward pattern for their own types.
    /// </summary>
    internal unsafe static void ReleaseAEV(SlotReleaseHandle* @for)
    {
        cpfl((Record76Bytes16*)@for);
    }

    internal unsafe static void ReleaseBEH(bEH* @for)
    {
        cpfm((bFh*)@for);
    }

    internal unsafe static void ReleaseBFV(bFV* @for)
    {
        FreeEn((NativeEntry*)@for);
    }

    internal unsafe static void* ReleaseAZKAndReturn(aZK* @for, uint @get)
    {
        a(@for);
        if ((@get & 1u) != 0u)
        {
            delete((void*)@for);
        }

        return (void*)@for;
    }

    /// <summary>
    /// cxyg runs before gxn is set to true, so any code that checks gxn sees true only after that
    /// call has returned.
    /// </summary>
    internal unsafe static void InitializeRuntime3()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Returns 0 and stores the value when it fits in 32 bits. For a larger input, e.g. 4294967296,
    /// it writes -1 (all bits set) into the output and returns a negative status code, so callers
    /// must check the return value before trusting the output.
    /// </summary>
    internal unsafe static int TryNarrowToUInt(ulong @for, uint* @get)
    {
        int num;
        if (@for <= uint.MaxValue)
        {
            *@get = (uint)@for;
            num = 0;
        }
        else
        {
            *(int*)@get = -1;
            num = -2147024362;
        }

        return num;
    }

    /// <summary>
    /// The result of cygb is truncated to int by an unchecked cast.
    /// </summary>
    internal static int NarrowToInt(ulong @for)
    {
        return (int)cygb(@for);
    }

    internal static void ResetRrs()
    {
        rrs = rwp;
    }

    internal static void ResetRns()
    {
        rns = rvr;
    }

    /// <summary>
    /// Reads a 64-bit value through the address held in cnuw, so cnuw must point at readable memory
    /// of at least 8 bytes.
    /// </summary>
    internal unsafe static void LoadSik()
    {
        sik = *(long*)cnuw;
    }

    /// <summary>
    /// Views the event as an ItemRef and forwards the index to cphb; GetZiCount reads its count
    /// through cphc on the same view.
    /// </summary>
    internal unsafe static BlockRef* GetZvAt(ControlEvent* @for, int @get)
    {
        return (BlockRef*)cphb((ItemRef*)@for, @get);
    }

    internal unsafe static int GetZiCount(ControlEvent* @for)
    {
        return cphc((ItemRef*)@for);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryGetApKCJw(ApKRef* @for, cJw* @get, int* gid)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryGetApKCJx(ApKRef* @for, cJx* @get, int* gid)
    {
        return false;
    }

    internal unsafe static void AttachApL(ApKRef* @for, apL* @get)
    {
    }

    internal unsafe static void DetachApL(ApKRef* @for, apL* @get)
    {
    }

    /// <summary>
    /// Within the ApK group, only GetApKState, GetApKHandle and GetApKRecord consult the record.
    /// Every other ApK member ignores its arguments and either returns a fixed value or does
    /// nothing.
    /// </summary>
    internal unsafe static int GetApKState(ApKRef* @for)
    {
        return cpss((BlockRef*)@for);
    }

    internal unsafe static int QueryApKFlags(ApKRef* @for, Element* @get)
    {
        return 0;
    }

    internal unsafe static int QueryApKValue(ApKRef* @for, Element* @get)
    {
        return 0;
    }

    internal unsafe static int CheckApKEnabled(ApKRef* @for, Element* @get)
    {
        return 1;
    }

    internal unsafe static int GetApKBounds(ApKRef* @for, Element* @get, float* gid, float* iid)
    {
        return 0;
    }

    internal unsafe static int QueryApKIndex(ApKRef* @for, Element* @get)
    {
        return 0;
    }

    internal unsafe static void SetApKSlot(ApKRef* @for, int @get)
    {
    }

    internal unsafe static float GetApKWeightA(ApKRef* @for, int @get)
    {
        return 0f;
    }

    internal unsafe static float GetApKWeightB(ApKRef* @for, int @get)
    {
        return 0f;
    }

    internal unsafe static float GetApKWeightC(ApKRef* @for, int @get)
    {
        return 0f;
    }

    internal unsafe static float GetApKScale(ApKRef* @for, int @get)
    {
        return 0f;
    }

    internal unsafe static int CompareApKItems(ApKRef* @for, Element* @get, Element* gid)
    {
        return 0;
    }

    internal unsafe static int GetApKPriority(ApKRef* @for)
    {
        return 0;
    }

    internal unsafe static int GetApKHandle(ApKRef* @for)
    {
        return bt((NativeContext*)@for);
    }

    internal unsafe static ItemState* GetApKRecord(ApKRef* @for)
    {
        return cpcw((NativeContext*)@for);
    }

    internal unsafe static void SetApKRecord(ApKRef* @for, dSV* @get)
    {
    }

    internal unsafe static void SetApKRange(ApKRef* @for, float @get, float gid)
    {
    }

    internal unsafe static void SetApKMode(ApKRef* @for, int @get)
    {
    }

    /// <summary>
    /// Both the minimum and the maximum come back as -1 for every record.
    /// </summary>
    internal unsafe static float GetApKMinValue(ApKRef* @for)
    {
        return -1f;
    }

    internal unsafe static float GetApKMaxValue(ApKRef* @for)
    {
        return -1f;
    }

    internal unsafe static int IsApKReady(ApKRef* @for)
    {
        return 1;
    }

    internal unsafe static BlockRef* FindApKEntry(ApKRef* @for, Element* @get)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryApplyApKItem(ApKRef* @for, Element* @get, bsF* gid, int iid)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryBindApKGroup(ApKRef* @for, DelegateRange* @get)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryBindApKSet(ApKRef* @for, PointerRange* @get)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryMergeApKItems(ApKRef* @for, Element* @get, Element* gid, ApKRef.a iid)
    {
        return false;
    }

    internal unsafe static void ClearApK(ApKRef* @for)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsApKDirty(ApKRef* @for)
    {
        return false;
    }

    internal unsafe static int GetApKCount(ApKRef* @for)
    {
        return 0;
    }

    internal unsafe static void GetApKColor(ApKRef* @for, uint* @get, int* gid)
    {
        *(int*)@get = 16711680;
        *gid = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryGetApKEntryAt(ApKRef* @for, int @get, BlockRef* gid)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasApKItem(ApKRef* @for, Element* @get)
    {
        return false;
    }

    internal unsafe static void ResetApK(ApKRef* @for)
    {
    }

    /// <summary>
    /// Returns the same code for every record; GetBheCode and GetBneCode share a different fixed
    /// code.
    /// </summary>
    internal unsafe static int GetBhbSpecCode(bHB* @for)
    {
        return 5645;
    }

    internal unsafe static int IsBhbEnabled(bHB* @for)
    {
        return 1;
    }

    /// <summary>
    /// Reads slot 11 through cpst on the BlockRef view. Slots 35, 49 and 73 below use the same
    /// call, while slot 195 goes through cpsu.
    /// </summary>
    internal unsafe static int GetBhbSlot11(bHB* @for)
    {
        return cpst((BlockRef*)@for, 11);
    }

    internal unsafe static int GetBhbSlot35(bHB* @for)
    {
        return cpst((BlockRef*)@for, 35);
    }

    internal unsafe static int GetBhbSlot49(bHB* @for)
    {
        return cpst((BlockRef*)@for, 49);
    }

    internal unsafe static int GetBhbSlot73(bHB* @for)
    {
        return cpst((BlockRef*)@for, 73);
    }

    internal unsafe static int GetBhbSlot195(bHB* @for)
    {
        return cpsu((BlockRef*)@for, 195);
    }

    internal unsafe static void AttachBhbItem(bHB* @for, Link* @get)
    {
    }

    internal unsafe static void DetachBhbItem(bHB* @for, Link* @get)
    {
    }

    /// <summary>
    /// The bHB argument is ignored because the target lives in the static cnvu. Every bHB therefore
    /// shares one target, and SetBhbTarget on any record changes it for all.
    /// </summary>
    internal unsafe static BlockRef* GetBhbTarget(bHB* @for)
    {
        return cnvu;
    }

    internal unsafe static void SetBhbTarget(bHB* @for, BlockRef* @get)
    {
        cnvu = @get;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryGetBhcCJw(ItemList* @for, cJw* @get, int* gid)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryGetBhcCJx(ItemList* @for, cJx* @get, int* gid)
    {
        return false;
    }

    internal unsafe static void SetBhcLevel(ItemList* @for, float @get)
    {
    }

    internal unsafe static int GetBhcSlot(ItemList* @for, int @get)
    {
        return 0;
    }

    internal unsafe static void SetBhcRange(ItemList* @for, float @get, float gid)
    {
    }

    internal unsafe static int IsBhcActive(ItemList* @for)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsBhcLocked(ItemList* @for)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsBhcVisible(ItemList* @for)
    {
        return false;
    }

    internal unsafe static int GetBhcValueFor(ItemList* @for, float @get, ItemRef4* gid)
    {
        return 0;
    }

    internal unsafe static int GetBhcHandle(ItemList* @for)
    {
        return bt((NativeContext*)@for);
    }

    internal unsafe static void AttachBhcGU(ItemList* @for, Bounds* @get)
    {
    }

    internal unsafe static void AttachBhcDUN(ItemList* @for, dUN* @get)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetBhcFlag(ItemList* @for, [MarshalAs(UnmanagedType.U1)] bool @get)
    {
        return false;
    }

    internal unsafe static void ApplyBhcItem(ItemList* @for, bHD* @get, ItemRef4* gid)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsBhcReady(ItemList* @for)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryBhcItem(ItemList* @for, Element* @get)
    {
        return false;
    }

    /// <summary>
    /// Primary and secondary are the statics cnvx and cnvw, shared by every ItemList regardless of
    /// which pointer is passed.
    /// </summary>
    internal unsafe static BlockRef* GetBhcPrimary(ItemList* @for)
    {
        return cnvx;
    }

    internal unsafe static void SetBhcPrimary(ItemList* @for, BlockRef* @get)
    {
        cnvx = @get;
    }

    internal unsafe static BlockRef* GetBhcSecondary(ItemList* @for)
    {
        return cnvw;
    }

    internal unsafe static void SetBhcSecondary(ItemList* @for, BlockRef* @get)
    {
        cnvw = @get;
    }

    internal unsafe static int IsBheEnabled(bHE* @for)
    {
        return 1;
    }

    internal unsafe static int GetBheIndex(bHE* @for)
    {
        return 0;
    }

    internal unsafe static int CheckBheItem(bHE* @for, Element* @get)
    {
        return 1;
    }

    internal unsafe static int GetBheCode(bHE* @for)
    {
        return 5635;
    }

    /// <summary>
    /// Same shared-static pattern, this time through cnvt for all bHE records.
    /// </summary>
    internal unsafe static BlockRef* GetBheTarget(bHE* @for)
    {
        return cnvt;
    }

    internal unsafe static void SetBheTarget(bHE* @for, BlockRef* @get)
    {
        cnvt = @get;
    }

    internal unsafe static void ReleaseAkX(NativePool* @for)
    {
        cyqr((NativePoolBase*)@for);
    }

    /// <summary>
    /// cyli receives the destination first and the source second; the destination pointer is
    /// returned so assignments can be chained.
    /// </summary>
    internal unsafe static NativePool* AssignAkX(NativePool* @for, NativePool* @get)
    {
        cyli((NativePoolBase*)@for, (NativePoolBase*)@get);
        return @for;
    }

    /// <summary>
    /// The cast decides which c overload receives the record: the 64-byte array view here, the
    /// 152-byte view in ReleaseBmu.
    /// </summary>
    internal unsafe static void ReleaseBkd(bKD* @for)
    {
        c((NativeBlockArray64*)@for);
    }

    internal unsafe static void ReleaseBmu(bMu* @for)
    {
        c((NativeBlockArray152*)@for);
    }

    /// <summary>
    /// Slot 205 is read through cpsu, like GetBhbSlot195, rather than through cpst.
    /// </summary>
    internal unsafe static int GetBneSlot(bNe* @for)
    {
        return cpsu((BlockRef*)@for, 205);
    }

    internal unsafe static int GetBneCode(bNe* @for)
    {
        return 5635;
    }

    internal unsafe static int IsBneReady(bNe* @for)
    {
        return 1;
    }

    internal unsafe static int IsBneActive(bNe* @for)
    {
        return 1;
    }

    /// <summary>
    /// Same destination-first pattern as AssignAkX, applied to the 64-byte array view.
    /// </summary>
    internal unsafe static bKD* AssignBkd(bKD* @for, bKD* @get)
    {
        a((NativeBlockArray64*)@for, (NativeBlockArray64*)@get);
        return @for;
    }

    internal unsafe static string GetSqlColumnType(string @for)
    {
        double result;
        // Any value that parses as a finite plain double under the invariant culture is typed as
        // float, including values such as "1e5", and FormatSqlLiteral leaves it unquoted.
        // Everything else becomes nvarchar(60).
        if (double.TryParse(@for, NumberStyles.Float, CultureInfo.InvariantCulture, out result) && !double.IsNaN(result) && !double.IsInfinity(result))
        {
            return "float";
        }

        return "nvarchar(60)";
    }

    internal unsafe static string FormatSqlLiteral(string @for)
    {
        // Any string that GetSqlColumnType types as float is passed through without quotes.
        // Everything else is wrapped in single quotes.
        string text = GetSqlColumnType(@for);
        if (text.Equals("float"))
        {
            return @for;
        }

        // An input such as O'Brien becomes 'O''Brien'. A null input fails the parse, takes this
        // branch and yields two single quotes.
        return string.Format("'{0}'", @for == null ? null : @for.Replace("'", "''"));
    }

    /// <summary>
    /// Builds the path by prepending each ancestor's name until the document node is reached. For c
    /// in &lt;a&gt;&lt;b&gt;&lt;c/&gt;&lt;/b&gt;&lt;/a&gt;, the loop prepends b and then a, giving
    /// "/a/b/c". A text node contributes "#text" as its last segment. The node must be attached to
    /// a document, because a null ParentNode on the way up throws.
    /// </summary>
    internal static string GetXmlPath(XmlNode @for)
    {
        string text = @for.Name;
        XmlNode parentNode = @for.ParentNode;
        // The root element's parent is the document itself, so for the root the loop is skipped
        // and the result is "/" plus its own name.
        if (parentNode.NodeType != XmlNodeType.Document)
        {
            do
            {
                text = parentNode.Name + "/" + text;
                parentNode = parentNode.ParentNode;
            }
            while (parentNode.NodeType != XmlNodeType.Document);
        }

        return "/" + text;
    }

    /// <summary>
    /// Walks the tree depth-first, and only nodes without children add their path. An element
    /// holding text therefore yields ".../#text" rather than its own path. Attributes are never
    /// visited, because enumerating an XmlNode yields child nodes only. The set drops repeats, so
    /// sibling rows of the same shape add one path. Any exception ends the walk and returns the
    /// same set instance, filled as far as it got.
    /// </summary>
    internal unsafe static HashSet<string> CollectXmlPaths(XmlNode @for, HashSet<string> @get)
    {
        try
        {
            if (@for.HasChildNodes)
            {
                IEnumerator enumerator = @for.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        CollectXmlPaths((XmlNode)enumerator.Current, @get);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }
            else
            {
                @get.Add(GetXmlPath(@for));
            }

            return @get;
        }
        catch (Exception)
        {
            return @get;
        }
    }

    internal unsafe static Dictionary<string, string> CollectAncestorAttributes(XmlNode @for, string @get)
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        // Attributes is null for non-element nodes, so the starting node must be an element.
        IEnumerator enumerator = @for.Attributes.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                XmlAttribute current = (XmlAttribute)enumerator.Current;
                // Dictionary.Add throws on a repeated key, e.g. two ancestors sharing both element
                // name and attribute name. This method has no catch, so the exception reaches the
                // caller.
                dictionary.Add(string.Format("{0}_{1}", @for.Name, current.Name), FormatSqlLiteral(current.Value));
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        XmlNode parentNode;
        while (true)
        {
            // The document check runs before attributes are read, so the document node, whose
            // Attributes is null, is never enumerated.
            parentNode = @for.ParentNode;
            if (parentNode.NodeType == XmlNodeType.Document)
            {
                break;
            }

            IEnumerator enumerator2 = parentNode.Attributes.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    XmlAttribute current2 = (XmlAttribute)enumerator2.Current;
                    dictionary.Add(string.Format("{0}_{1}", parentNode.Name, current2.Name), FormatSqlLiteral(current2.Value));
                }
            }
            finally
            {
                if (enumerator2 is IDisposable disposable2)
                {
                    disposable2.Dispose();
                }
            }

            @for = parentNode;
            // The stop test runs after the matching ancestor's attributes are added, so that
            // ancestor is included. If no ancestor matches, or @get is null, the walk continues up
            // to the root element.
            if (!parentNode.Name.Equals(@get))
            {
                continue;
            }

            break;
        }

        return dictionary;
    }

    /// <summary>
    /// Forwards both 152-byte array views to a, destination first, and returns the destination;
    /// MergeBmu does the same through daif.
    /// </summary>
    [SpecialName]
    internal unsafe static bMu* Combine(bMu* @for, bMu* @get)
    {
        a((NativeBlockArray152*)@for, (NativeBlockArray152*)@get);
        return @for;
    }

    internal unsafe static bMu* MergeBmu(bMu* @for, bMu* @get)
    {
        daif((NativeBlockArray152*)@for, (NativeBlockArray152*)@get);
        return @for;
    }

    /// <summary>
    /// Works bottom-up: each child's map is built first and handed with this node's map to a. This
    /// node's own attributes are then added, each valued with a SQL column type rather than the
    /// attribute text. Any exception, such as a repeated key, returns the map as filled so far, so
    /// a failing subtree yields a partial or empty map instead of stopping the caller.
    /// </summary>
    internal unsafe static Dictionary<string, string> CollectXmlAttributesRecursive(XmlNode @for)
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        try
        {
            if (@for.HasChildNodes)
            {
                IEnumerator enumerator = @for.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        a(CollectXmlAttributesRecursive((XmlNode)enumerator.Current), dictionary);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }

            // For a text or other non-element child, Attributes is null, so this enumeration
            // throws and the catch returns that child's map as it stands.
            IEnumerator enumerator2 = @for.Attributes.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    XmlAttribute current = (XmlAttribute)enumerator2.Current;
                    dictionary.Add(string.Format("{0}_{1}", @for.Name, current.Name), GetSqlColumnType(current.Value));
                }
            }
            finally
            {
                if (enumerator2 is IDisposable disposable2)
                {
                    disposable2.Dispose();
                }
            }

            return dictionary;
        }
        catch (Exception)
        {
            return dictionary;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualEn(NativeEntry* @for, NativeEntry* @get)
    {
        return ((coxq(@for, coxj((NativeCharSource*)@get)) == 0) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Clears only the first 4 bytes of the set and returns the same pointer.
    /// </summary>
    internal unsafe static BitSet32* ZeroAxm(BitSet32* @for)
    {
        *(int*)@for = 0;
        return @for;
    }

    internal unsafe static void ReleaseAyh(NativePoolBase* @for)
    {
        cyqr(@for);
    }

    internal unsafe static void ReleaseBnh(bNH* @for)
    {
        b(@for);
    }

    internal unsafe static void ReleaseBno(NativeBlockArray64* @for)
    {
        c(@for);
    }

    internal unsafe static void ReleaseBog(NativeBlockArray152* @for)
    {
        c(@for);
    }

    /// <summary>
    /// Frees the pointer stored in the record's first 8 bytes, not the record itself; the other
    /// single-argument Free helpers below repeat this for their types.
    /// </summary>
    internal unsafe static void FreeADz(Reference* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static void FreeBpn(bPN* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static void FreeBpo(bPO* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static void FreeAff(Guard* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static void FreeBqd(KeyPool* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static aIT* NormalizeAit(aIT* @for)
    {
        return @for;
    }

    internal unsafe static void CopyAhq(Record55Bytes24* @for, CompareResult* @get)
    {
    }

    internal unsafe static NativeHandle* NormalizeAiv(NativeHandle* @for)
    {
        return @for;
    }

    internal unsafe static void FreeAiw(Record73Bytes16* @for)
    {
        delete(*(long*)@for);
    }

    /// <summary>
    /// Copies the leading 64-bit word from one record to the other; ConvertBogToBgp, ConvertAbfToFf
    /// and ConvertBniToBrv do the same.
    /// </summary>
    internal unsafe static KeyCursor* ConvertBnhToBgn(bNH* @for, KeyCursor* @get)
    {
        *(long*)@get = *(long*)@for;
        return @get;
    }

    internal unsafe static ArenaHeader* NormalizeBqd(ArenaHeader* @for)
    {
        return @for;
    }

    internal unsafe static KeyTable* ConvertBqeToBqf(bQE* @for, KeyTable* @get)
    {
        return @get;
    }

    internal unsafe static KeyTable* AssignBqf(KeyTable* @for, KeyTable* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBqh(bQH* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static RecordTable* ConvertBqhToBqi(bQH* @for, RecordTable* @get)
    {
        return @get;
    }

    internal unsafe static RecordTable* AssignBqi(RecordTable* @for, RecordTable* @get)
    {
        return @get;
    }

    internal unsafe static void ReleaseBnj(bNJ* @for)
    {
        c(@for);
    }

    internal unsafe static void FreeBqk(bQK* @for)
    {
        delete(*(long*)@for);
    }

    internal unsafe static void CopyBqn(bQN* @for, BlockCompare* @get)
    {
    }

    internal unsafe static BlockCompare* SelectBqo(bQN* @for, BlockCompare* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBqoBuffer(BlockCompare* @for, BlockState* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static BlockCursor2* ConvertBogToBgp(NativeBlockArray152* @for, BlockCursor2* @get)
    {
        *(long*)@get = *(long*)@for;
        return @get;
    }

    internal unsafe static void CopyBra(bRa* @for, BlockHandle* @get)
    {
    }

    internal unsafe static BlockHandle* SelectBrc(bRa* @for, BlockHandle* @get)
    {
        return @get;
    }

    internal unsafe static BlockHandle* AssignBrc(BlockHandle* @for, BlockHandle* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBrcBuffer(BlockHandle* @for, BlockRecord* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static void ReleaseRaw(void* @for)
    {
    }

    internal unsafe static NativeBlock15* ConvertAbfToFf(Arena* @for, NativeBlock15* @get)
    {
        *(long*)@get = *(long*)@for;
        return @get;
    }

    internal unsafe static void FreeAiwBuffer(Record73Bytes16* @for, Entry* @get)
    {
        delete((void*)@get);
    }

    /// <summary>
    /// The cap is ulong.MaxValue / 40 rounded down, the largest count whose 40-byte size in
    /// AllocBqfItems and AllocBqd cannot overflow a ulong.
    /// </summary>
    internal unsafe static ulong GetBnhMaxSize(bNH* @for)
    {
        return 461168601842738790ul;
    }

    internal unsafe static KeyTable* NormalizeBqf(KeyTable* @for)
    {
        return @for;
    }

    internal unsafe static KeyTable* ReturnBqf(KeyTable* @for, ArenaHeader* @get)
    {
        return @for;
    }

    internal unsafe static KeyNode* AllocBqfItems(KeyTable* @for, ulong @get)
    {
        void* ptr = null;
        if (@get != 0ul)
        {
            if (461168601842738790ul < @get)
            {
                cpar();
                return null;
            }

            ptr = @new(@get * 40);
            if (ptr == null)
            {
                cpar();
                return null;
            }
        }

        return (KeyNode*)ptr;
    }

    internal unsafe static void FreeBqfItems(KeyTable* @for, KeyNode* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static ArenaHeader* SelectBqd(ArenaHeader* @for, ArenaHeader* @get)
    {
        return @for;
    }

    internal unsafe static LinkCursor* ConvertBniToBrv(RecordList* @for, LinkCursor* @get)
    {
        *(long*)@get = *(long*)@for;
        return @get;
    }

    internal unsafe static AhlHandle* ReturnBni(RecordList* @for, AhlHandle* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBqhItems(bQH* @for, RecordNode* @get)
    {
        delete((void*)@get);
    }

    internal unsafe static RecordTable* NormalizeBqi(RecordTable* @for)
    {
        return @for;
    }

    internal unsafe static RecordTable* ReturnBqi(RecordTable* @for, RecordPool* @get)
    {
        return @for;
    }

    internal unsafe static RecordPool* SelectBrx(RecordPool* @for, RecordPool* @get)
    {
        return @for;
    }

    internal unsafe static void FreeBqkItems(bQK* @for, EntryNode* @get)
    {
        delete((void*)@get);
    }

    /// <summary>
    /// The cap is ulong.MaxValue / 64 rounded down, matching the 64-byte elements in AllocBqo and
    /// AllocBsi.
    /// </summary>
    internal unsafe static ulong GetBnoMaxSize(NativeBlockArray64* @for)
    {
        return 288230376151711743ul;
    }

    internal unsafe static BlockHandle2* NormalizeBsi(BlockHandle2* @for)
    {
        return @for;
    }

    internal unsafe static void FreeBsi(BlockHandle2* @for, BlockState* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static BlockCompare* NormalizeBqo(BlockCompare* @for)
    {
        return @for;
    }

    /// <summary>
    /// Same guard as AllocBqfItems but with 64-byte elements; 2 items request 128 bytes.
    /// </summary>
    internal unsafe static BlockState* AllocBqo(BlockCompare* @for, ulong @get)
    {
        void* result = null;
        if (@get != 0ul)
        {
            if (288230376151711743ul < @get)
            {
                cpar();
                return null;
            }

            result = @new(@get * 64);
            if (result == null)
            {
                cpar();
                return null;
            }
        }

        return (BlockState*)result;
    }

    /// <summary>
    /// The cap is ulong.MaxValue / 152 rounded down, matching the 152-byte elements in AllocBrc.
    /// </summary>
    internal unsafe static ulong GetBogMaxSize(NativeBlockArray152* @for)
    {
        return 121360158379668102ul;
    }

    internal unsafe static void FreeBrb(BlockArena* @for, BlockRecord* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static BlockHandle* NormalizeBrc(BlockHandle* @for)
    {
        return @for;
    }

    internal unsafe static BlockHandle* ReturnBrc(BlockHandle* @for, BlockArena* @get)
    {
        return @for;
    }

    /// <summary>
    /// Same guard with 152-byte elements: a count of 10 requests 1520 bytes, and 0 returns null
    /// with no allocation.
    /// </summary>
    internal unsafe static BlockRecord* AllocBrc(BlockHandle* @for, ulong @get)
    {
        void* result = null;
        if (@get != 0ul)
        {
            if (121360158379668102ul < @get)
            {
                cpar();
                return null;
            }

            result = @new(@get * 152);
            if (result == null)
            {
                cpar();
                return null;
            }
        }

        return (BlockRecord*)result;
    }

    internal unsafe static BlockArena* SelectBrb(BlockArena* @for, BlockArena* @get)
    {
        return @for;
    }

    /// <summary>
    /// Only the node address is written, into the cursor's first word; StoreBgp does the same for a
    /// BlockRecord.
    /// </summary>
    internal unsafe static KeyCursor* StoreBgn(KeyCursor* @for, KeyNode* @get, ArrayTag* gid)
    {
        *(long*)@for = (long)@get;
        return @for;
    }

    internal unsafe static BlockCursor2* StoreBgp(BlockCursor2* @for, BlockRecord* @get, ArrayTag* gid)
    {
        *(long*)@for = (long)@get;
        return @for;
    }

    /// <summary>
    /// Reads the arena's first word and returns it as a pointer to an array of Entry pointers.
    /// </summary>
    internal unsafe static Entry** GetAbfPointer(Arena* @for)
    {
        return (Entry**)*(long*)@for;
    }

    internal unsafe static Heap* ReturnAiw(Record73Bytes16* @for, Heap* @get)
    {
        return @get;
    }

    internal unsafe static void FreeAqk(Heap* @for, Entry* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static Entry** CastAnt(Entry* @for)
    {
        return (Entry**)@for;
    }

    internal unsafe static ArenaHeader* SelectBqdTarget(ArenaHeader* @for, ArenaHeader* @get)
    {
        return @get;
    }

    [SpecialName]
    internal unsafe static ArenaHeader* Join(ArenaHeader* @for, ArenaHeader* @get)
    {
        return @for;
    }

    internal unsafe static void FreeBqdItems(ArenaHeader* @for, KeyNode* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static KeyNode* AllocBqd(ArenaHeader* @for, ulong @get)
    {
        void* ptr = null;
        if (@get != 0ul)
        {
            if (461168601842738790ul < @get)
            {
                cpar();
                return null;
            }

            ptr = @new(@get * 40);
            if (ptr == null)
            {
                cpar();
                return null;
            }
        }

        return (KeyNode*)ptr;
    }

    internal unsafe static ulong GetBqfMaxSize(KeyTable* @for)
    {
        return 461168601842738790ul;
    }

    /// <summary>
    /// Reads the list's first word and returns it as a pointer to an array of RecordNode pointers.
    /// </summary>
    internal unsafe static RecordNode** GetBniPointer(RecordList* @for)
    {
        return (RecordNode**)*(long*)@for;
    }

    internal unsafe static AhlHandle* ReturnBpn(bPN* @for, AhlHandle* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBqiItems(RecordTable* @for, RecordNode* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static RecordPool* SelectBrxTarget(RecordPool* @for, RecordPool* @get)
    {
        return @get;
    }

    internal unsafe static RecordPool* NormalizeBrx(RecordPool* @for)
    {
        return @for;
    }

    [SpecialName]
    internal unsafe static RecordPool* JoinBrx(RecordPool* @for, RecordPool* @get)
    {
        return @for;
    }

    internal unsafe static RecordNode** CastBrw(RecordNode* @for)
    {
        return (RecordNode**)@for;
    }

    internal unsafe static void FreeBpoItems(bPO* @for, EntryNode* @get)
    {
        delete((void*)@get);
    }

    /// <summary>
    /// Passes zero for both numeric arguments to a and returns its result.
    /// </summary>
    internal unsafe static EntryNode* GetBqkDefault(bQK* @for)
    {
        return a(@for, 0L, 0L);
    }

    internal unsafe static EntryTable2* ReturnBqk(bQK* @for, EntryTable2* @get)
    {
        return @get;
    }

    internal unsafe static void FreeBul(EntryTable2* @for, EntryNode* @get, ulong gid)
    {
        delete((void*)@get);
    }

    internal unsafe static EntryNode** CastBrz(EntryNode* @for)
    {
        return (EntryNode**)@for;
    }

    /// <summary>
    /// Same as AllocBqo: 64-byte elements under the same cap, and null for a count of 0.
    /// </summary>
    internal unsafe static BlockState* AllocBsi(BlockHandle2* @for, ulong @get)
    {
        void* result = null;
        if (@get != 0ul)
        {
            if (288230376151711743ul < @get)
            {
                cpar();
                return null;
            }

            result = @new(@get * 64);
            if (result == null)
            {
                cpar();
                return null;
            }
        }

        return (BlockState*)result;
    }

    internal unsafe static ulong GetBqoMaxSize(BlockCompare* @for)
    {
        return 288230376151711743ul;
    }

    internal unsafe static BlockArena* SelectBrbTarget(BlockArena* @for, BlockArena* @get)
    {
        return @get;
    }

    internal unsafe static BlockArena* NormalizeBrb(BlockArena* @for)
    {
        return @for;
    }

    /// <summary>
    /// Like Join and JoinBrx, it returns the left operand unchanged and ignores the right one.
    /// </summary>
    [SpecialName]
    internal unsafe static BlockArena* JoinBrb(BlockArena* @for, BlockArena* @get)
    {
        return @for;
    }
}
