/*
 * Wraps a pointer to a native server tracker in a disposable managed class. Its query and control
 * methods call into the native side only while that pointer is non-null, and otherwise return
 * fixed defaults. Native notifications arrive through two private callbacks that read the current
 * delegate fields and raise managed events: one for changes of active server, and one for
 * per-server state, routed by a server number from 1 to 4. Release tears down the native object
 * and frees two GC handles, and Dispose runs it.
 */
namespace TalvaNor {
public class PMServerTracker : System.IDisposable {
private unsafe CServerTracker* tracker;
private System.Runtime.InteropServices.GCHandle gch;
private System.Runtime.InteropServices.GCHandle sgch;
private ActiveServerChangedHandler serverChanged;
private ServerStateChangedHandler server1StateChanged;
private ServerStateChangedHandler server2StateChanged;
private ServerStateChangedHandler server3StateChanged;
private ServerStateChangedHandler server4StateChanged;
/// <summary>
/// Copying the field to a local first means a concurrent unsubscribe between the null check and the
/// call cannot leave the invoke with a null delegate.
/// </summary>
private void ServerChangedCallback(uint serverNum) {
ActiveServerChangedHandler s = serverChanged;
if (s != null) {
s.Invoke(serverNum);
}
}
/// <summary>
/// When connected is false, the status is forced to DOWN whatever svrstate holds; otherwise
/// svrstate is cast directly, so SERVER_STATE and SERVER_STATUS must share numeric values.
/// serverNum is one-based here, unlike the zero-based getters below. Example: serverNum 3 with
/// connected true raises server3StateChanged with (SERVER_STATUS)svrstate and isLeader.
/// </summary>
private void ServerStateCallback(uint serverNum, SERVER_STATE svrstate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool connected, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isLeader) {
SERVER_STATUS s = SERVER_STATUS.DOWN;
if (connected) {
s = (SERVER_STATUS)svrstate;
}
ServerStateChangedHandler handler;
switch (serverNum) {
case 1:
handler = server1StateChanged;
break;
case 2:
handler = server2StateChanged;
break;
case 3:
handler = server3StateChanged;
break;
case 4:
handler = server4StateChanged;
break;
// Any server number outside 1 to 4, including 0, is dropped without raising an event.
default:
return;
}
if (handler != null) {
handler.Invoke(s, isLeader);
}
}
private void Destroy() {
Release();
}
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
private unsafe void Release() {
CServerTracker* t = tracker;
if (t != null) {
Module1.amc(t, null);
gch.Free();
Module1.amd(tracker, null);
sgch.Free();
}
try {
CServerTracker* s = tracker;
if (s != null) {
Module1.ahf(s, 1U);
// After this assignment every public method falls back to its null-pointer default, and a later
// Release skips both blocks.
tracker = null;
}
} catch (System.Exception) {
}
}
/// <summary>
/// The add and remove accessors are marked Synchronized, so they lock on this instance. Concurrent
/// subscribers therefore cannot lose each other's updates to the combined delegate. The same
/// pattern repeats for the four per-server events.
/// </summary>
public event ActiveServerChangedHandler OnServerChanged {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
serverChanged = (ActiveServerChangedHandler)(System.Delegate.Combine((System.Delegate)serverChanged, (System.Delegate)(value)));
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
serverChanged = (ActiveServerChangedHandler)(System.Delegate.Remove((System.Delegate)serverChanged, (System.Delegate)(value)));
}
}
/// <summary>
/// Lets derived classes raise the event directly, using the same local-copy pattern as the
/// callbacks.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
protected void raise_OnServerChanged(uint value0) {
ActiveServerChangedHandler s = serverChanged;
if (s != null) {
s.Invoke(value0);
}
}
public event ServerStateChangedHandler OnServer1StateChanged {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
server1StateChanged = (ServerStateChangedHandler)(System.Delegate.Combine((System.Delegate)server1StateChanged, (System.Delegate)(value)));
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
server1StateChanged = (ServerStateChangedHandler)(System.Delegate.Remove((System.Delegate)server1StateChanged, (System.Delegate)(value)));
}
}
[System.Runtime.CompilerServices.SpecialName()]
protected void raise_OnServer1StateChanged(SERVER_STATUS value0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value1) {
ServerStateChangedHandler s = server1StateChanged;
if (s != null) {
s.Invoke(value0, value1);
}
}
public event ServerStateChangedHandler OnServer2StateChanged {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
server2StateChanged = (ServerStateChangedHandler)(System.Delegate.Combine((System.Delegate)server2StateChanged, (System.Delegate)(value)));
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
server2StateChanged = (ServerStateChangedHandler)(System.Delegate.Remove((System.Delegate)server2StateChanged, (System.Delegate)(value)));
}
}
[System.Runtime.CompilerServices.SpecialName()]
protected void raise_OnServer2StateChanged(SERVER_STATUS value0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value1) {
ServerStateChangedHandler s = server2StateChanged;
if (s != null) {
s.Invoke(value0, value1);
}
}
public event ServerStateChangedHandler OnServer3StateChanged {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
server3StateChanged = (ServerStateChangedHandler)(System.Delegate.Combine((System.Delegate)server3StateChanged, (System.Delegate)(value)));
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
server3StateChanged = (ServerStateChangedHandler)(System.Delegate.Remove((System.Delegate)server3StateChanged, (System.Delegate)(value)));
}
}
[System.Runtime.CompilerServices.SpecialName()]
protected void raise_OnServer3StateChanged(SERVER_STATUS value0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value1) {
ServerStateChangedHandler s = server3StateChanged;
if (s != null) {
s.Invoke(value0, value1);
}
}
public event ServerStateChangedHandler OnServer4StateChanged {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
server4StateChanged = (ServerStateChangedHandler)(System.Delegate.Combine((System.Delegate)server4StateChanged, (System.Delegate)(value)));
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
server4StateChanged = (ServerStateChangedHandler)(System.Delegate.Remove((System.Delegate)server4StateChanged, (System.Delegate)(value)));
}
}
[System.Runtime.CompilerServices.SpecialName()]
protected void raise_OnServer4StateChanged(SERVER_STATUS value0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value1) {
ServerStateChangedHandler s = server4StateChanged;
if (s != null) {
s.Invoke(value0, value1);
}
}
/// <summary>
/// Does nothing when there is no native tracker, so the value is not remembered for a tracker that
/// does not exist yet.
/// </summary>
public unsafe void SetTimeOut(uint ms) {
CServerTracker* s = tracker;
if (s != null) {
Module1.aln(s, ms);
}
}
public unsafe void SetLoop(uint ms) {
CServerTracker* s = tracker;
if (s != null) {
Module1.alo(s, ms);
}
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool Run() {
CServerTracker* s = tracker;
if (s != null) {
return Module1.alq(s);
}
return false;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool IsInitialized() {
CServerTracker* s = tracker;
if (s != null) {
return Module1.alv(s);
}
return false;
}
/// <summary>
/// Returns 0 when there is no tracker.
/// </summary>
public unsafe uint GetNumberOfServers() {
CServerTracker* s = tracker;
if (s != null) {
return Module1.alw(s);
}
return 0;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool IsServerAlive(uint serverNum) {
CServerTracker* s = tracker;
if (s != null) {
return Module1.alx(s, serverNum);
}
return false;
}
/// <summary>
/// Returns 0 when there is no tracker; otherwise the native result passes through an int cast and
/// then a uint cast.
/// </summary>
public unsafe uint GetActiveServer() {
int t = 0;
CServerTracker* s = tracker;
if (s != null) {
t = (int)(Module1.alr(s));
}
return (uint)t;
}
/// <summary>
/// Takes a zero-based index, so server 1 in the callback is index 0 here. Without a tracker it
/// returns a fixed 1, not the 0 that GetNumberOfServers and GetActiveServer give.
/// </summary>
public unsafe uint GetServerStatus(uint zeroBasedServerNum) {
CServerTracker* s = tracker;
if (s != null) {
return Module1.aly(s, zeroBasedServerNum);
}
return 1;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool IsServerLeader(uint zeroBasedServerNum) {
CServerTracker* s = tracker;
if (s != null) {
return Module1.alz(s, zeroBasedServerNum);
}
return false;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool SetServerPause(uint zeroBasedServerNum) {
CServerTracker* s = tracker;
if (s != null) {
return Module1.ama(s, zeroBasedServerNum);
}
return false;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe bool SetServerStop(uint zeroBasedServerNum) {
CServerTracker* s = tracker;
if (s != null) {
return Module1.amb(s, zeroBasedServerNum);
}
return false;
}
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
if (disposing) {
Release();
}
else {
Release();
}
}
/// <summary>
/// Releases the native side, then tells the GC to skip finalization for this object.
/// </summary>
public void Dispose() {
this.Dispose(true);
System.GC.SuppressFinalize(this);
}
}
}
