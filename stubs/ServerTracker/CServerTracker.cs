// Stand-in of the native CServerTracker, which watches the redundant PM servers over named pipes
// and reports the active one. The PM servers are a host system that is not part of this code base:
// here they are a table shared by every tracker of the process, keyed by server and pipe name.
// The first configured server starts ACTIVE (the leader), the others WARM; SetServerStop and
// SetServerPause change a server's state, and the next WARM server takes over. Each tracker's
// loop thread compares the table with what it last reported and calls back on changes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

public unsafe struct CServerTracker
{
    // state numbers of the native SERVER_STATE
    const uint DOWN = 1, MANUAL = 3, WARM = 8, ACTIVE = 9;

    // callbacks: void (uint server) and void (uint server, SERVER_STATE state, bool connected, bool isLeader)
    delegate void ServerCallback(uint srv);
    delegate void StateCallback(uint serverNum, int state, [MarshalAs(UnmanagedType.U1)] bool connected, [MarshalAs(UnmanagedType.U1)] bool isLeader);

    sealed class Server { public uint State; }

    sealed class Tracker
    {
        public Server[] Servers = new Server[0];
        public uint[] Reported = new uint[0];
        public uint Active;
        public uint TimeOut = 5000, Loop = 1000;
        public bool Initialized, Running;
        public Delegate OnServer;
        public Delegate OnState;
        public Thread Worker;
    }

    static readonly Dictionary<string, Server> servers = new Dictionary<string, Server>();
    static readonly Dictionary<int, Tracker> trackers = new Dictionary<int, Tracker>();
    static int lastId;

    int id;

    public static CServerTracker* Create()
    {
        CServerTracker* t = (CServerTracker*)Marshal.AllocHGlobal(sizeof(CServerTracker));
        lock (trackers)
        {
            t->id = ++lastId;
            trackers[t->id] = new Tracker();
        }
        return t;
    }

    Tracker Self { get { lock (trackers) { return trackers[id]; } } }

    public void SetupServerCallbacks(void* callback)
    {
        Self.OnServer = callback == null ? null : Marshal.GetDelegateForFunctionPointer((IntPtr)callback, typeof(ServerCallback));
    }

    public void SetupServerStateCallbacks(void* callback)
    {
        Self.OnState = callback == null ? null : Marshal.GetDelegateForFunctionPointer((IntPtr)callback, typeof(StateCallback));
    }

    public void Initialize(uint localServer, uint count, string[] names, string[] pipes)
    {
        Tracker t = Self;
        List<Server> list = new List<Server>();
        lock (servers)
        {
            for (int i = 0; i < count && i < names.Length; i++)
            {
                if (string.IsNullOrEmpty(names[i]))
                    break;
                string key = names[i] + "|" + pipes[i];
                Server s;
                if (!servers.TryGetValue(key, out s))
                    servers[key] = s = new Server { State = list.Count == 0 ? ACTIVE : WARM };
                list.Add(s);
            }
            t.Servers = list.ToArray();
            t.Reported = new uint[t.Servers.Length];
            t.Active = ActiveOf(t.Servers);
        }
        t.Initialized = t.Servers.Length > 0;
    }

    static uint ActiveOf(Server[] list)
    {
        for (int i = 0; i < list.Length; i++)
            if (list[i].State == ACTIVE)
                return (uint)i + 1;
        return 0;
    }

    public void SetTimeOut(uint ms) { Self.TimeOut = ms; }

    public void SetLoop(uint ms) { Self.Loop = ms; }

    public bool Run()
    {
        Tracker t = Self;
        if (!t.Initialized)
            return false;
        if (!t.Running)
        {
            t.Running = true;
            t.Worker = new Thread(() => Watch(t)) { IsBackground = true, Name = "CServerTracker" };
            t.Worker.Start();
        }
        return true;
    }

    static void Watch(Tracker t)
    {
        while (t.Running)
        {
            uint active;
            uint[] states;
            lock (servers)
            {
                active = ActiveOf(t.Servers);
                states = Array.ConvertAll(t.Servers, s => s.State);
            }
            for (int i = 0; i < states.Length; i++)
            {
                if (states[i] != t.Reported[i])
                {
                    t.Reported[i] = states[i];
                    Delegate cb = t.OnState;
                    if (cb != null)
                    {
                        // the runtime may hand back the caller's own delegate, whose state type is an enum
                        Type stateType = cb.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType;
                        object state = stateType.IsEnum ? Enum.ToObject(stateType, (int)states[i]) : (object)(int)states[i];
                        cb.DynamicInvoke((uint)i + 1, state, states[i] != DOWN, states[i] == ACTIVE);
                    }
                }
            }
            if (active != t.Active)
            {
                t.Active = active;
                Delegate cb = t.OnServer;
                if (cb != null)
                    cb.DynamicInvoke(active);
            }
            Thread.Sleep((int)Math.Max(10u, t.Loop));
        }
    }

    public bool IsInitialized() { return Self.Initialized; }

    public uint GetNumberOfServers() { return (uint)Self.Servers.Length; }

    public bool IsServerAlive(uint serverNum)
    {
        Server[] list = Self.Servers;
        lock (servers)
            return serverNum >= 1 && serverNum <= list.Length && list[serverNum - 1].State != DOWN;
    }

    public uint GetActiveServer()
    {
        lock (servers)
            return ActiveOf(Self.Servers);
    }

    public uint GetServerStatus(uint zeroBasedServerNum)
    {
        Server[] list = Self.Servers;
        lock (servers)
            return zeroBasedServerNum < list.Length ? list[zeroBasedServerNum].State : DOWN;
    }

    public bool IsServerLeader(uint zeroBasedServerNum)
    {
        return GetServerStatus(zeroBasedServerNum) == ACTIVE;
    }

    public bool SetServerPause(uint zeroBasedServerNum) { return SetState(zeroBasedServerNum, MANUAL); }

    public bool SetServerStop(uint zeroBasedServerNum) { return SetState(zeroBasedServerNum, DOWN); }

    // A server that leaves ACTIVE hands over to the first WARM one.
    bool SetState(uint zeroBasedServerNum, uint state)
    {
        Server[] list = Self.Servers;
        if (zeroBasedServerNum >= list.Length)
            return false;
        lock (servers)
        {
            Server s = list[zeroBasedServerNum];
            bool wasActive = s.State == ACTIVE;
            s.State = state;
            if (wasActive)
                foreach (Server other in list)
                    if (other.State == WARM) { other.State = ACTIVE; break; }
        }
        return true;
    }

    // native "vector deleting destructor": stops the watcher and frees the object
    public void __vecDelDtor(uint flags)
    {
        Tracker t;
        lock (trackers)
        {
            t = trackers[id];
            trackers.Remove(id);
        }
        t.Running = false;
        fixed (CServerTracker* self = &this)
            Marshal.FreeHGlobal((IntPtr)self);
    }
}
