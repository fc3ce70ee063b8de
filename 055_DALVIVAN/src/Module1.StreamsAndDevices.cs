/*
 * Provides flat static helpers over raw native pointers for sessions, devices, streams,
 * transports, pages, toolbar state and native buffers. The session, device, stream and page
 * accessors mostly ignore their pointer argument and either do nothing or return a fixed value;
 * the transport accessors hand back the pointer they were given. The release helpers free memory
 * through delete, and the copy helpers move one 8-byte word. The two toolbar methods are the only
 * code that reads shared state: a static holder of a toolbar control, plus a global pointer cnwe
 * and the native calls cpwk, cpuj and cpwl, which fill two server-mode slots.
 */
using System.Runtime.InteropServices;
using FenbeRex;

internal unsafe partial class Module1
{
	/// <summary>
	/// None of the session methods down to GetSessionLevel reads the handle. Callers always see
	/// state 0, closed false, ready false, active true, busy false and zero for every counter,
	/// whatever handle they pass, including null.
	/// </summary>
	internal static unsafe int GetSessionState(ControlHandle* handle) { return 0; }
	internal static unsafe void SetSessionOptions(ControlHandle* handle, Bx options) { }
	internal static unsafe void ResetSession(ControlHandle* handle) { }
	/// <summary>
	/// The body is empty, so block and id come back exactly as the caller left them; callers must
	/// not rely on them being filled.
	/// </summary>
	internal static unsafe void QueryInterface(ControlHandle* handle, apL* type, FixedBlock16* block, aqc* id) { }

	/// <summary>
	/// Marshalling the bool as U1 makes native callers receive one byte holding 1 or 0, not a
	/// four-byte BOOL; the same attribute appears on every bool return and bool parameter below.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSessionClosed(ControlHandle* handle) { return false; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSessionReady(ControlHandle* handle) { return false; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSessionActive(ControlHandle* handle) { return true; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSessionBusy(ControlHandle* handle) { return false; }

	/// <summary>
	/// The callback pointer is not stored anywhere, so it is never invoked.
	/// </summary>
	internal static unsafe void SetSessionCallback(ControlHandle* handle, bsR* callback) { }
	internal static unsafe int GetSessionErrorCode(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionWarningCount(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionEventCount(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionTimeout(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionRetryCount(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionBufferSize(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionPriority(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionFlags(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionLimit(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionOffset(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionIndex(ControlHandle* handle) { return 0; }
	internal static unsafe int GetSessionLevel(ControlHandle* handle) { return 0; }

	/// <summary>
	/// Device methods take an atD pointer but, apart from GetDeviceTitle, read nothing through it;
	/// setters have empty bodies, so later getters never reflect what was set.
	/// </summary>
	internal static unsafe void InitializeDevice(atD* device) { }
	internal static unsafe void StormeLiaource(atD* device, ControlArgs* source) { }
	internal static unsafe void StartDevice(atD* device) { }
	internal static unsafe void SetDeviceHandler(atD* device, ControlKind* handler) { }
	/// <summary>
	/// Returns the fixed constant 5629 for every device; GetPageCapacity returns the same constant.
	/// </summary>
	internal static unsafe int GetDeviceMaxChannels(atD* device) { return 5629; }
	internal static unsafe int GetDeviceChannelCount(atD* device) { return 1; }
	internal static unsafe void SetDeviceFormat(atD* device, NativeRecordMap* format) { }
	internal static unsafe void SetDeviceMode(atD* device, NativeRecordList* mode) { }
	/// <summary>
	/// The cast keeps the same address, so bt reads the device's memory laid out as a
	/// NativeContext; the title is whatever bt computes from it.
	/// </summary>
	internal static unsafe int GetDeviceTitle(atD* device) { return bt((NativeContext*)device); }
	internal static unsafe void SetDeviceRange(atD* device, int first, int last) { }
	internal static unsafe void SetDeviceIndex(atD* device, int index) { }
	internal static unsafe void StormeLiatate(atD* device, NativeEntry* state) { }
	internal static unsafe int GtormeLiatatus(atD* device) { return 0; }
	internal static unsafe void SetDeviceBuffer(atD* device, void* buffer, ItemRef4* item) { }
	internal static unsafe void ReadDeviceBuffer(atD* device, void* buffer, ItemRef4* item) { }
	internal static unsafe void WriteDeviceBuffer(atD* device, void* buffer, ItemRef4* item) { }
	internal static unsafe void SetDeviceTarget(atD* device, Element* target, int index) { }
	internal static unsafe void SetDeviceFilter(atD* device, Brush* filter) { }
	/// <summary>
	/// The gain and the first..last range are ignored; GetDeviceGain still returns 0f afterwards.
	/// </summary>
	internal static unsafe void SetDeviceGain(atD* device, float gain, int first, int last) { }
	internal static unsafe float GetDeviceMinGain(atD* device) { return 0f; }
	internal static unsafe float GetDeviceMaxGain(atD* device) { return 0f; }
	internal static unsafe void SetDeviceGainEnabled(atD* device, float gain, int first, int last, [MarshalAs(UnmanagedType.U1)] bool enabled) { }
	/// <summary>
	/// Returns 0f whether current is true or false.
	/// </summary>
	internal static unsafe float GetDeviceGain(atD* device, [MarshalAs(UnmanagedType.U1)] bool current) { return 0f; }
	internal static unsafe float GetDeviceOffset(atD* device) { return 0f; }
	internal static unsafe void ClearDeviceBuffer(atD* device, void* buffer, ItemRef4* item) { }
	internal static unsafe void SetDeviceVolume(atD* device, float volume) { }
	internal static unsafe void SetDeviceBalance(atD* device, float balance) { }
	internal static unsafe void SetDeviceClock(atD* device, atE* clock) { }
	internal static unsafe int GetDeviceLatency(atD* device) { return 0; }
	internal static unsafe void SetDeviceLatency(atD* device, int latency) { }
	internal static unsafe void SetDevicePan(atD* device, int pan) { }
	internal static unsafe void SetDeviceMute(atD* device, int mute) { }
	/// <summary>
	/// Casts 16 to Direction. C# lets an enum hold any value of its underlying type, so callers
	/// switching on named members must handle a value that may match none of them.
	/// </summary>
	internal static unsafe Direction GetDeviceChannelType(atD* device, int channel) { return (Direction)16; }
	internal static unsafe void ResetDevice(atD* device) { }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDeviceTargetReady(atD* device, Element* target, float level) { return false; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDeviceRouteReady(atD* device, atF* route, Element* target) { return false; }

	/// <summary>
	/// default(BJ) is the zero-initialised value of that type.
	/// </summary>
	internal static unsafe BJ GetDeviceKind(atD* device) { return default(BJ); }
	/// <summary>
	/// Parent, owner, GtormeLiaink and GtormeLiaource all return null, so callers must test for
	/// null before dereferencing.
	/// </summary>
	internal static unsafe atD* GetDeviceParent(atD* device) { return null; }
	internal static unsafe atD* GetDeviceOwner(atD* device) { return null; }
	internal static unsafe dUR* GtormeLiaink(atD* device) { return null; }
	internal static unsafe ControlArgs* GtormeLiaource(atD* device) { return null; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDeviceAttached(atD* device, Element* target) { return false; }

	internal static unsafe void SetDeviceLayout(atD* device, ItemSource* layout) { }
	internal static unsafe void SetDeviceEndpoint(atD* device, Pair* endpoint) { }
	internal static unsafe void ConnectDeviceEndpoint(atD* device, Pair* endpoint) { }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDeviceSlotFree(atD* device, int slot, BlockRef* block) { return true; }

	/// <summary>
	/// Stream methods take an atN pointer and, like the device methods, read and keep nothing:
	/// setters and the Enable/Disable pairs have empty bodies.
	/// </summary>
	internal static unsafe void SetStreamSource(atN* stream, ControlItem* source) { }
	internal static unsafe void StartStream(atN* stream) { }
	internal static unsafe void SetStreamSink(atN* stream, ControlEvent* sink) { }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStreamRunning(atN* stream) { return false; }

	/// <summary>
	/// Returns the fixed constant 312 for every stream.
	/// </summary>
	internal static unsafe int GetStreamBufferCount(atN* stream) { return 312; }
	internal static unsafe void SetStreamFormat(atN* stream, Mode* format) { }
	internal static unsafe void SetStreamOptions(atN* stream, FixedBlock8* options) { }
	internal static unsafe void SetStreamPosition(atN* stream, int position) { }
	internal static unsafe int GetStreamChannelCount(atN* stream) { return 1; }
	internal static unsafe NorritixNativeHandle* GetStreamHandle(atN* stream) { return null; }
	internal static unsafe void SetStreamRange(atN* stream, int first, int last) { }
	/// <summary>
	/// Returns the fixed negative value -2147467259 and leaves result unwritten, so a caller that
	/// tests for a negative return takes its failure path and must not read result.
	/// </summary>
	internal static unsafe int GetStreamResult(atN* stream, atO* result) { return -2147467259; }
	internal static unsafe void PauseStream(atN* stream) { }
	internal static unsafe void ResumeStream(atN* stream) { }
	internal static unsafe void StopStream(atN* stream) { }
	internal static unsafe void FlushStream(atN* stream) { }
	internal static unsafe void CloseStream(atN* stream) { }
	internal static unsafe void RewindStream(atN* stream) { }
	internal static unsafe void SetStreamLoop(atN* stream, int loop) { }
	internal static unsafe void SetStreamPriority(atN* stream, int priority) { }
	internal static unsafe void EnableStreamLoop(atN* stream) { }
	internal static unsafe void DisableStreamLoop(atN* stream) { }
	internal static unsafe void EnableStreamMonitor(atN* stream) { }
	internal static unsafe void DisableStreamMonitor(atN* stream) { }
	internal static unsafe void EnableStreamFilter(atN* stream) { }
	internal static unsafe void DisableStreamFilter(atN* stream) { }
	internal static unsafe void EnableStreamMixing(atN* stream) { }
	internal static unsafe void DisableStreamMixing(atN* stream) { }
	internal static unsafe void EnableStreamEcho(atN* stream) { }
	internal static unsafe void DisableStreamEcho(atN* stream) { }
	internal static unsafe void EnableStreamLimiter(atN* stream) { }
	internal static unsafe void DisableStreamLimiter(atN* stream) { }
	internal static unsafe void EnableStreamCapture(atN* stream) { }
	internal static unsafe void DisableStreamCapture(atN* stream) { }
	internal static unsafe void SetStreamBalance(atN* stream, int balance) { }
	internal static unsafe void SetStreamTempo(atN* stream, int tempo) { }
	internal static unsafe void EnableStreamSync(atN* stream) { }
	internal static unsafe void DisableStreamSync(atN* stream) { }
	internal static unsafe void EnableStreamBuffering(atN* stream) { }
	internal static unsafe void DisableStreamBuffering(atN* stream) { }
	internal static unsafe void EnableStreamDither(atN* stream) { }
	internal static unsafe void DisableStreamDither(atN* stream) { }
	internal static unsafe void EnableStreamNormalize(atN* stream) { }
	internal static unsafe void DisableStreamNormalize(atN* stream) { }
	internal static unsafe void EnableStreamReverse(atN* stream) { }
	internal static unsafe void SetStreamRoute(atN* stream, BlockRef* route, [MarshalAs(UnmanagedType.U1)] bool enabled) { }
	internal static unsafe int GetStreamPosition(atN* stream) { return 0; }
	/// <summary>
	/// No state is kept, so IsStreamPaused stays false even after PauseStream, and IsStreamRunning
	/// stays false after StartStream.
	/// </summary>
	internal static unsafe void SetStreamActive(atN* stream, [MarshalAs(UnmanagedType.U1)] bool active) { }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStreamPaused(atN* stream) { return false; }

	/// <summary>
	/// Always null; there is no clock object to return.
	/// </summary>
	internal static unsafe att* GetStreamClock(atN* stream) { return null; }

	/// <summary>
	/// Transport accessors treat the atT pointer itself as their answer rather than reading fields
	/// from it.
	/// </summary>
	internal static unsafe int GetTransportVersion(atT* transport) { return 1; }
	/// <summary>
	/// Reinterprets the transport address as a ControlHandle. The session handle is therefore the
	/// same address as the transport, and GetTransportSessionAlt returns the identical pointer.
	/// </summary>
	internal static unsafe ControlHandle* GetTransportSession(atT* transport) { return (ControlHandle*)transport; }
	internal static unsafe ControlHandle* GetTransportSessionAlt(atT* transport) { return (ControlHandle*)transport; }
	internal static unsafe NativeBufferBlock* GetTransportChannel(atT* transport, uint channel) { return null; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsTransportOpen(atT* transport) { return true; }

	internal static unsafe BlockRef* GetTransportEndpoint(atT* transport) { return null; }
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe atT* GetTransportSelf(atT* transport) { return transport; }

	/// <summary>
	/// Delegates the combining to daua, then returns target so the call can be used inside an
	/// expression like a compound assignment.
	/// </summary>
	internal static unsafe IndexEntry* AddAssign(IndexEntry* target, IndexEntry* source)
	{
		daua(target, source);
		return target;
	}

	internal static unsafe void ResetValue(IndexEntry* entry) { }
	internal static unsafe void ResetFlags(cdm* flags) { }
	internal static unsafe void ResetCounters(cdn* counters) { }

	/// <summary>
	/// IsPageReady and IsPageLocked both report true for any page, including null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPageReady(cdp* page) { return true; }

	/// <summary>
	/// kind and the first..last range are ignored.
	/// </summary>
	internal static unsafe void SetPageRegion(cdp* page, Comparer.CompareKind kind, int first, int last) { }
	internal static unsafe int GetPageCapacity(cdp* page) { return 5629; }
	internal static unsafe BlockRef* GetPageEntry(cdp* page, NativeIntRecord* record) { return null; }
	internal static unsafe void SetPageData(cdp* page, int index, void* data, [MarshalAs(UnmanagedType.U1)] bool copy) { }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPageLocked(cdp* page) { return true; }

	/// <summary>
	/// The cast keeps the address, so FreeEn works on the setting's own memory viewed as a
	/// NativeEntry.
	/// </summary>
	internal static unsafe void ClearSetting(bDY* setting) { FreeEn((NativeEntry*)setting); }

	/// <summary>
	/// Returns whatever cpwy yields; no context is built here.
	/// </summary>
	internal static unsafe NativeControlList* CreateDefaultContext() { return cpwy(); }

	/// <summary>
	/// The toolbar argument is ignored; the result comes only from cyas.
	/// </summary>
	internal static unsafe CursorRecord* GetToolbarState(cef* toolbar) { return cyas(); }

	/// <summary>
	/// Reads the static toolbar holder, not the toolbar pointer passed in. It returns false when
	/// either the holder or its toolbar control is missing, and otherwise returns the control's own
	/// answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLiveModeIndicatorVisible(cef* toolbar)
	{
		if (WpfToolbarHolder.g_wpfHolder != null)
		{
			ZalbeTec.OtiRTUserControl wpfToolbar = WpfToolbarHolder.g_wpfHolder.m_wpfToolbar;
			// Casting to object makes the comparison a plain reference check against null,
			// bypassing any == overload on the control type.
			if ((object)wpfToolbar != null)
			{
				return wpfToolbar.IsLiveModeIndicatorVisible();
			}
		}

		return false;
	}

	/// <summary>
	/// Refreshes the two server-mode slots and the switch-over button, but only when a toolbar
	/// exists and its live-mode indicator is visible. Otherwise it leaves the button untouched.
	/// </summary>
	internal static unsafe void UpdateSwitchOverButton(cef* toolbar)
	{
		// Takes the toolbar from the same static holder that IsLiveModeIndicatorVisible reads.
		ZalbeTec.OtiRTUserControl wpfToolbar = WpfToolbarHolder.g_wpfHolder.m_wpfToolbar;
		if ((object)wpfToolbar != null && wpfToolbar.IsLiveModeIndicatorVisible())
		{
			// cnwe is read as the address of a long. A zero value there selects the fallback
			// branch, which resets both slots.
			if (*(long*)cnwe != 0L)
			{
				// Both slots start from cpwk, and one of them is then overwritten with the server
				// mode. For example, cpwk(0)=3, cpwk(1)=4, cpuj=7 and cpwl(false)=1 give slot 1 =
				// 7, slot 2 = 4 and a ">>" label.
				int primaryMode = (int)cpwk(0);
				int secondaryMode = (int)cpwk(1);
				int serverMode = (int)cpuj(*(long*)cnwe);
				// The comparison is unsigned. Any result other than exactly 1 takes the else
				// branch, which puts the server mode into the second slot and labels the button
				// "<<".
				if (cpwl(false) == 1u)
				{
					primaryMode = serverMode;
					wpfToolbar.EditSwitchOverButton(">>");
				}
				else
				{
					secondaryMode = serverMode;
					wpfToolbar.EditSwitchOverButton("<<");
				}

				// Slot numbers 1 and 2 are fixed. The button is enabled only on this path, after
				// both slots are set.
				wpfToolbar.ChangeServerMode(1, primaryMode);
				wpfToolbar.ChangeServerMode(2, secondaryMode);
				wpfToolbar.EnableSwitchOverButton(true);
			}
			else
			{
				// With no value behind cnwe, both slots get mode 1 and the button is disabled.
				wpfToolbar.ChangeServerMode(1, 1);
				wpfToolbar.ChangeServerMode(2, 1);
				wpfToolbar.EnableSwitchOverButton(false);
			}
		}
	}

	/// <summary>
	/// Passes options to a with 0 and returns the same pointer, so it can be used inline at the
	/// point of allocation.
	/// </summary>
	internal static unsafe aCC* InitializeOptions(aCC* options)
	{
		a(options, 0ul);
		return options;
	}

	/// <summary>
	/// ReleaseCej forwards to c and the next three forward to b; ReleaseCeQ further down also uses
	/// c. Which helper applies depends on the owner type.
	/// </summary>
	internal static unsafe void ReleaseCej(IndexTable* table) { c(table); }
	internal static unsafe void ReleaseCeL(ceL* owner) { b(owner); }
	internal static unsafe void ReleaseCeO(ceO* owner) { b(owner); }
	internal static unsafe void ReleaseCeV(ceV* owner) { b(owner); }

	/// <summary>
	/// Every ReleaseHandle helper treats the holder's first pointer-sized field as the allocated
	/// block and deletes that block. The holder's own memory is not freed, and the field is not
	/// cleared.
	/// </summary>
	internal static unsafe void ReleaseHandleCfe(NativeBuffer16_018* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCff(NativeBuffer16_019* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfg(NativeBuffer16_020* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfh(NativeBuffer16_021* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfi(NativeBuffer16_022* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfj(NativeBuffer16_023* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfk(NativeBuffer16_024* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfl(NativeBuffer16_025* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfm(NativeBuffer16_026* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfn(NativeBuffer16_027* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfo(NativeBuffer16_028* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfp(NativeBuffer16_029* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfq(NativeBuffer16_030* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfr(NativeBuffer16_031* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfs(NativeBuffer16_032* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCft(NativeBuffer16_033* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfu(NativeBuffer16_034* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfv(NativeBuffer16_035* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfw(NativeBuffer16_036* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfz(NativeBuffer16_039* buffer) { delete(*(void**)buffer); }
	/// <summary>
	/// The cf-letter holder types follow the same first-field delete pattern as the NativeBuffer16
	/// holders around them.
	/// </summary>
	internal static unsafe void ReleaseHandleCfA(cfA* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfB(cfB* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfC(cfC* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfD(cfD* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfE(cfE* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfF(cfF* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfG(cfG* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfH(cfH* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfI(cfI* buffer) { delete(*(void**)buffer); }
	/// <summary>
	/// Same pattern; the suffix in the method name does not follow the NativeBuffer16 number in the
	/// parameter type.
	/// </summary>
	internal static unsafe void ReleaseHandleCfJ(NativeBuffer16_001* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfK(NativeBuffer16_002* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfL(NativeBuffer16_003* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfM(NativeBuffer16_004* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfN(NativeBuffer16_005* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfO(NativeBuffer16_006* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseHandleCfP(NativeBuffer16_007* buffer) { delete(*(void**)buffer); }

	/// <summary>
	/// Every Return helper returns its argument unchanged; the value lies only in the pointer type
	/// it names.
	/// </summary>
	internal static unsafe cfQ* ReturnCfQ(cfQ* value) { return value; }
	internal static unsafe aKq* ReturnAKq(aKq* value) { return value; }
	/// <summary>
	/// The body is empty, so first and second keep their original values.
	/// </summary>
	internal static unsafe void SwapHandles(NativePointerArray* array, BlockRef** first, BlockRef** second) { }
	internal static unsafe BlockCursor* ReturnAIP(BlockCursor* value) { return value; }
	/// <summary>
	/// Empty body: target is not changed from source.
	/// </summary>
	internal static unsafe void AssignValue(IndexTable* table, IndexEntry* target, IndexEntry* source) { }
	internal static unsafe cfZ* ReturnCfZ(cfZ* value) { return value; }
	internal static unsafe NativeUlongOwner* ReturnAIm(NativeUlongOwner* value) { return value; }
	internal static unsafe cgp* ReturnCgp(cgp* value) { return value; }
	internal static unsafe void ReleaseHandleCgq(NativeBuffer16_057* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgs* ReturnCgs(cgs* value) { return value; }
	internal static unsafe void ReleaseHandleCgu(NativeBuffer16_059* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgw* ReturnCgw(cgw* value) { return value; }
	internal static unsafe void ReleaseHandleCgx(NativeBuffer16_060* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgz* ReturnCgz(cgz* value) { return value; }
	internal static unsafe void ReleaseHandleCgA(NativeBuffer16_040* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgC* ReturnCgC(cgC* value) { return value; }
	internal static unsafe void ReleaseHandleCgD(NativeBuffer16_041* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgF* ReturnCgF(cgF* value) { return value; }
	internal static unsafe void ReleaseHandleCgG(NativeBuffer16_042* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgI* ReturnCgI(cgI* value) { return value; }
	internal static unsafe void ReleaseHandleCgJ(NativeBuffer16_043* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgL* ReturnCgL(cgL* value) { return value; }
	internal static unsafe void ReleaseHandleCgM(NativeBuffer16_044* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgO* ReturnCgO(cgO* value) { return value; }
	internal static unsafe void ReleaseHandleCgP(NativeBuffer16_045* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgR* ReturnCgR(cgR* value) { return value; }
	internal static unsafe void ReleaseHandleCgS(NativeBuffer16_046* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgU* ReturnCgU(cgU* value) { return value; }
	internal static unsafe void ReleaseHandleCgV(NativeBuffer16_047* buffer) { delete(*(void**)buffer); }
	internal static unsafe cgW* ReturnCgW(cgW* value) { return value; }
	internal static unsafe cgZ* ReturnCgZ(cgZ* value) { return value; }
	internal static unsafe void ReleaseHandleCha(NativeBuffer16_079* buffer) { delete(*(void**)buffer); }
	internal static unsafe chc* ReturnChc(chc* value) { return value; }
	internal static unsafe void ReleaseHandleChd(NativeBuffer16_080* buffer) { delete(*(void**)buffer); }
	internal static unsafe che* ReturnChe(che* value) { return value; }
	internal static unsafe void ReleaseHandleChh(NativeBuffer16_082* buffer) { delete(*(void**)buffer); }
	/// <summary>
	/// Unlike ReleaseCeL, ReleaseCeO and ReleaseCeV, this one forwards to c rather than b.
	/// </summary>
	internal static unsafe void ReleaseCeQ(ceQ* owner) { c(owner); }
	internal static unsafe chi* ReturnChi(chi* value) { return value; }
	internal static unsafe void ReleaseHandleChj(NativeBuffer16_083* buffer) { delete(*(void**)buffer); }
	internal static unsafe chk* ReturnChk(chk* value) { return value; }
	internal static unsafe void ReleaseHandleChl(NativeBuffer16_084* buffer) { delete(*(void**)buffer); }

	/// <summary>
	/// The first field of slots holds the base of an array of 8-byte pointers. The three getters
	/// return the addresses of elements 0, 1 and 2, not the stored values; a base of 0x1000 gives
	/// 0x1000, 0x1008 and 0x1010.
	/// </summary>
	internal static unsafe NativeBuffer40_085** GetFirstSlot(ceS* slots) { return *(NativeBuffer40_085***)slots; }
	/// <summary>
	/// The 16-byte offset assumes 8-byte pointers, so it points to element 2 only on a 64-bit
	/// process.
	/// </summary>
	internal static unsafe NativeBuffer40_085** GetThirdSlot(ceS* slots) { return (NativeBuffer40_085**)(*(byte**)slots + 16); }
	internal static unsafe NativeBuffer40_085** GetSecondSlot(ceS* slots) { return (NativeBuffer40_085**)(*(byte**)slots + 8); }

	internal static unsafe chn* ReturnChn(chn* value) { return value; }
	internal static unsafe void ReleaseHandleChp(NativeBuffer16_086* buffer) { delete(*(void**)buffer); }
	internal static unsafe void ReleaseCeT(ceT* owner) { b(owner); }
	/// <summary>
	/// Deletes buffer itself, not a field inside it; owner is not read. The same shape holds for
	/// every ReleaseBuffer helper below.
	/// </summary>
	internal static unsafe void ReleaseBufferCfv(NativeBuffer16_035* owner, NativeBuffer24_087* buffer) { delete((void*)buffer); }
	internal static unsafe void ReleaseHandleChr(NativeBuffer16_088* buffer) { delete(*(void**)buffer); }
	/// <summary>
	/// A pure reinterpretation: the returned pointer has the same address as buffer.
	/// </summary>
	internal static unsafe NativeBuffer24_087** CastChq(NativeBuffer24_087* buffer) { return (NativeBuffer24_087**)buffer; }
	internal static unsafe cht* ReturnCht(cht* value) { return value; }
	internal static unsafe void ReleaseHandleChu(NativeBuffer16_090* buffer) { delete(*(void**)buffer); }
	/// <summary>
	/// Returns value; owner is ignored, as in every PassThrough helper.
	/// </summary>
	internal static unsafe chw* PassThroughChw(NativeBuffer24_091* owner, chw* value) { return value; }

	/// <summary>
	/// Maps an input bit set to an output bit set. Bits 1 and 2 are inverted: 4 is set when bit 1
	/// is clear, and 2 is set when bit 2 is clear. Bit 8 passes through as 8, and bit 4 becomes 16.
	/// </summary>
	internal static unsafe int ConvertFlags(axN* owner, int flags)
	{
		// Example: flags 0 gives 4|2 = 6, flags 3 gives 0, and flags 12 gives 4|2|8|16 = 30. Bits
		// above 8 and the owner are ignored.
		int result = (flags & 1) != 0 ? 0 : 4;
		if ((flags & 2) == 0)
		{
			result |= 2;
		}

		if ((flags & 8) != 0)
		{
			result |= 8;
		}

		if ((flags & 4) != 0)
		{
			result |= 16;
		}

		return result;
	}

	/// <summary>
	/// Runs cpui while the first field still holds the block, then deletes that block. Finally it
	/// nulls the field, so the record no longer points at freed memory.
	/// </summary>
	internal static unsafe void ReleaseAJz(Record111Bytes40* record)
	{
		cpui((Ov*)record);
		delete(*(void**)record);
		*(void**)record = null;
	}

	/// <summary>
	/// Same pass-through shape as PassThroughChw.
	/// </summary>
	internal static unsafe NativeSlotArray* PassThroughAOk(Record111Bytes40* owner, NativeSlotArray* value) { return value; }
	internal static unsafe aOQ* PassThroughAOQ(aKr* owner, aOQ* value) { return value; }
	internal static unsafe EightByteTable* PassThroughANN(Record70Bytes24* owner, EightByteTable* value) { return value; }
	internal static unsafe chK* PassThroughChK(NativeBuffer24_049* owner, chK* value) { return value; }
	/// <summary>
	/// Frees the entries array as one block; owner and count are not used.
	/// </summary>
	internal static unsafe void ReleaseBufferChK(chK* owner, IndexEntry* entries, ulong count) { delete((void*)entries); }

	/// <summary>
	/// Copies only the first 8 bytes of source into target and returns target. Any further bytes of
	/// target are left as they were. Each CopyValue helper below repeats this pattern.
	/// </summary>
	internal static unsafe NativeBuffer8_067* CopyValueChM(cez* source, NativeBuffer8_067* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Frees buffer directly; the NativeBuffer16 owner is not read.
	/// </summary>
	internal static unsafe void ReleaseBufferCgq(NativeBuffer16_057* owner, NativeBuffer56_068* buffer) { delete((void*)buffer); }

	internal static unsafe ccF* CopyValueCcF(ceB* source, ccF* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgu(NativeBuffer16_059* owner, NativeBuffer40_069* buffer) { delete((void*)buffer); }

	internal static unsafe CursorI* CopyValueCcI(ceC* source, CursorI* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgx(NativeBuffer16_060* owner, NativeBuffer40_070* buffer) { delete((void*)buffer); }

	internal static unsafe CursorJ* CopyValueCcJ(OwnerSlotsD* source, CursorJ* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgA(NativeBuffer16_040* owner, NativeBuffer40_071* buffer) { delete((void*)buffer); }

	internal static unsafe CursorK* CopyValueCcK(OwnerSlotsE* source, CursorK* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgD(NativeBuffer16_041* owner, NativeBuffer40_072* buffer) { delete((void*)buffer); }

	internal static unsafe CursorL* CopyValueCcL(OwnerSlotsF* source, CursorL* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgG(NativeBuffer16_042* owner, NativeBuffer40_073* buffer) { delete((void*)buffer); }

	internal static unsafe CursorM* CopyValueCcM(OwnerSlotsG* source, CursorM* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgJ(NativeBuffer16_043* owner, NativeBuffer40_074* buffer) { delete((void*)buffer); }

	internal static unsafe CcnHandle* CopyValueCcN(OwnerSlotsH* source, CcnHandle* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgM(NativeBuffer16_044* owner, NativeBuffer40_075* buffer) { delete((void*)buffer); }

	internal static unsafe CursorO* CopyValueCcO(OwnerSlotsI* source, CursorO* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgP(NativeBuffer16_045* owner, NativeBuffer40_076* buffer) { delete((void*)buffer); }

	internal static unsafe CursorP* CopyValueCcP(OwnerSlotsJ* source, CursorP* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgS(NativeBuffer16_046* owner, NativeBuffer40_077* buffer) { delete((void*)buffer); }

	internal static unsafe CursorQ* CopyValueCcQ(OwnerSlotsK* source, CursorQ* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBufferCgV(NativeBuffer16_047* owner, NativeBuffer40_078* buffer) { delete((void*)buffer); }

	/// <summary>
	/// Empty body: first and second are not exchanged.
	/// </summary>
	internal static unsafe void SwapDUU(ceL* owner, dUU** first, dUU** second) { }
	/// <summary>
	/// Returns value unchanged; the NativeBuffer24 owner is ignored.
	/// </summary>
	internal static unsafe chZ* PassThroughChZ(NativeBuffer24_048* owner, chZ* value) { return value; }
	/// <summary>
	/// Frees the items array as one block; owner and count are not used.
	/// </summary>
	internal static unsafe void ReleaseBufferChZ(chZ* owner, dUU** items, ulong count) { delete((void*)items); }
}
