/*
 * Exposes Excel's application-level global members to managed code as a COM-imported class whose
 * methods have no managed bodies. Each extern InternalCall method is dispatched by the runtime to
 * the COM object named by the class Guid, through the _Global and Global interfaces the class
 * implements. Arguments cross as BSTR strings, as VARIANTs for object parameters, and as interface
 * pointers for Range and Menu. Most methods carry LCIDConversion, so the runtime adds a locale id
 * as the final unmanaged argument. The DDE methods share a channel: DDEInitiate returns the int
 * that DDEExecute, DDEPoke, DDERequest and DDETerminate take as Channel.
 */
namespace Excel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.Vbe.Interop;
    using _CommandBarButton = Microsoft.Office.Core.CommandBarButton;
    using _CommandBarComboBox = Microsoft.Office.Core.CommandBarComboBox;
    using _IMsoDispObj = Microsoft.Office.Core._IMsoDispObj;
    using CommandBar = Microsoft.Office.Core.CommandBar;
    
    /// <summary>
    /// Because the class is ComImport with ClassInterface None, the runtime builds no managed
    /// implementation and generates no class interface. Construction goes through COM activation
    /// with the Guid as the class id, and calls are routed through the interface each member
    /// implements. TypeLibType(27) combines the FAppObject, FCanCreate, FPreDeclId and FHidden
    /// flags (1 + 2 + 8 + 16).
    /// </summary>
    [Guid("00020812-0000-0000-C000-000000000046")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(27)))]
    [ComImport()]
    public class GlobalClass : _Global, Global
    {
        
        /// <summary>
        /// LCIDConversion(0) puts the locale id at position 0, and with no managed parameters that
        /// id is the only argument of the unmanaged call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(0)]
        [DispId(279)]
        public virtual extern void Calculate();
        
        /// <summary>
        /// String is marshaled as a BSTR for the call. LCIDConversion(2) places the locale id after
        /// Channel and String, as the third unmanaged argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(2)]
        [DispId(333)]
        public virtual extern void DDEExecute(
            [In()] int Channel, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string String);
        
        /// <summary>
        /// App and Topic both go as BSTRs, with the locale id third. The returned int is the
        /// channel number the other DDE methods take as Channel, so the caller keeps it until it is
        /// passed to DDETerminate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(2)]
        [DispId(334)]
        public virtual extern int DDEInitiate(
            [In()] [MarshalAs(UnmanagedType.BStr)] string App, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Topic);
        
        /// <summary>
        /// Item and Data are VARIANTs, so the compiler accepts any object. The marshaler converts
        /// each value to a VARIANT (for instance a string to VT_BSTR, an int to VT_I4), and the
        /// locale id follows as the fourth unmanaged argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(3)]
        [DispId(335)]
        public virtual extern void DDEPoke(
            [In()] int Channel, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object Item, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object Data);
        
        /// <summary>
        /// The result is marshaled back from a VARIANT, so the caller gets an object and must check
        /// or cast its runtime type. Unlike DDEPoke's Item, this Item is passed as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(2)]
        [DispId(336)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object DDERequest(
            [In()] int Channel, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Item);
        
        /// <summary>
        /// LCIDConversion(1) puts the locale id after Channel as the second unmanaged argument;
        /// this ends the channel sequence begun by DDEInitiate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        [DispId(337)]
        public virtual extern void DDETerminate([In()] int Channel);
        
        /// <summary>
        /// Name goes as a VARIANT and the result comes back as one, so the managed type of the
        /// return depends on what the COM side stores in it. The locale id follows Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Evaluate(
            [In()] [MarshalAs(UnmanagedType.Struct)] object Name);
        
        /// <summary>
        /// Takes and returns the same shapes as Evaluate, but is dispatched under the negative id
        /// -5 instead of 1, so a late-bound caller reaches it by that id. TypeLibFunc(1024) is
        /// FNonBrowsable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        [DispId(-5)]
        [TypeLibFunc(((short)(1024)))]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object _Evaluate(
            [In()] [MarshalAs(UnmanagedType.Struct)] object Name);
        
        /// <summary>
        /// The macro text goes as a BSTR and the result returns as a VARIANT. LCIDConversion(1)
        /// appends the locale id after String.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        [DispId(350)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExecuteExcel4Macro(
            [In()] [MarshalAs(UnmanagedType.BStr)] string String);
        
        /// <summary>
        /// Arg1 and Arg2 are typed Range and marshaled as interface pointers, while Arg3 to Arg30
        /// are optional VARIANT objects, so the compiler does not type-check the extra ranges. C#
        /// callers that omit optional arguments get Type.Missing in their place. LCIDConversion(30)
        /// sets the locale id at index 30, after all 30 arguments, as the 31st unmanaged argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(30)]
        [DispId(766)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Range Intersect(
            [In()] [MarshalAs(UnmanagedType.Interface)] Range Arg1, 
            [In()] [MarshalAs(UnmanagedType.Interface)] Range Arg2, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg3, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg4, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg5, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg6, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg7, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg8, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg9, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg10, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg11, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg12, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg13, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg14, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg15, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg16, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg17, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg18, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg19, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg20, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg21, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg22, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg23, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg24, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg25, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg26, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg27, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg28, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg29, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg30);
        
        /// <summary>
        /// Run has no LCIDConversion, so unlike _Run2 the unmanaged call carries only Macro and the
        /// 30 arguments, with no locale id. Every parameter, Macro included, is optional, so the
        /// compiler accepts a call with none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(259)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Run(
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Macro, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg1, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg2, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg3, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg4, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg5, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg6, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg7, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg8, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg9, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg10, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg11, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg12, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg13, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg14, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg15, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg16, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg17, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg18, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg19, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg20, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg21, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg22, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg23, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg24, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg25, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg26, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg27, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg28, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg29, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg30);
        
        /// <summary>
        /// Has the same 31 optional VARIANT parameters as Run, but LCIDConversion(31) appends the
        /// locale id after Arg30, and the method is dispatched under id 806 instead of 259.
        /// TypeLibFunc(1024) marks it non-browsable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(31)]
        [DispId(806)]
        [TypeLibFunc(((short)(1024)))]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object _Run2(
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Macro, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg1, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg2, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg3, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg4, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg5, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg6, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg7, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg8, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg9, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg10, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg11, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg12, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg13, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg14, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg15, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg16, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg17, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg18, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg19, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg20, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg21, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg22, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg23, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg24, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg25, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg26, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg27, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg28, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg29, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg30);
        
        /// <summary>
        /// Keys is required and Wait is optional, both as VARIANTs. LCIDConversion(2) places the
        /// locale id after Wait. That slot stays fixed even when Wait is omitted, because C# then
        /// passes Type.Missing in Wait's position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(2)]
        [DispId(383)]
        public virtual extern void SendKeys(
            [In()] [MarshalAs(UnmanagedType.Struct)] object Keys, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Wait);
        
        /// <summary>
        /// SpecialName with the get_ prefix gives this the shape of an indexed property getter
        /// taking Index, and TypeLibFunc(64) is FHidden. With no LCIDConversion, Index is the only
        /// unmanaged argument, and the Menu comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(776)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [TypeLibFunc(((short)(64)))]
        public virtual extern Menu get_ShortcutMenus([In()] int Index);
        
        /// <summary>
        /// Mirrors Intersect's parameter layout and locale position: two Range interface arguments,
        /// 28 optional VARIANTs and the locale id at index 30. It is dispatched under id 779
        /// instead of 766.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(30)]
        [DispId(779)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Range Union(
            [In()] [MarshalAs(UnmanagedType.Interface)] Range Arg1, 
            [In()] [MarshalAs(UnmanagedType.Interface)] Range Arg2, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg3, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg4, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg5, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg6, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg7, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg8, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg9, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg10, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg11, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg12, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg13, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg14, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg15, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg16, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg17, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg18, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg19, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg20, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg21, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg22, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg23, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg24, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg25, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg26, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg27, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg28, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg29, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Arg30);
    }
}
