using System;
using System.Collections.Generic;
using System.Reflection;

namespace LorraTix
{
    /// <summary>
    /// Version of the programmed default properties of each element type (what a library object
    /// of that type is built against), looked up once per type.
    /// </summary>
    internal static class LibObjVersionMap
    {
        private static readonly Dictionary<Type, float> s_Versions = new Dictionary<Type, float>();

        internal static float Get(Type type)
        {
            float version;
            lock (s_Versions)
            {
                if (!s_Versions.TryGetValue(type, out version))
                {
                    MethodInfo defaults = type.GetMethod("GetProgrammedDefaultProperties",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null);
                    CGraphElementProperties properties = null == defaults ? null : defaults.Invoke(null, null) as CGraphElementProperties;
                    version = null == properties ? CGraphElementProperties.s_CurrentVersion : properties.m_Version;
                    s_Versions[type] = version;
                }
            }
            return version;
        }
    }
}
