using System;
using System.Reflection;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Version the settings of an element type were saved at: the oldest stored entry of that type
    /// in the open project's graph properties (else the application defaults); an element type
    /// with no stored entry has the version of its programmed defaults.
    /// </summary>
    internal static class LibObjVersionMap
    {
        internal static float Get(Type type)
        {
            CGraphProperties graph = null != ValueFormatter.ActiveProject ? ValueFormatter.ActiveProject : ValueFormatter.m_GraphProperties;
            bool found = false;
            float version = float.MaxValue;
            if (null != graph && null != graph.m_GraphElementProps)
            {
                foreach (CGraphElementProperties stored in graph.m_GraphElementProps.PropArray)
                {
                    if (null != stored && type == stored.m_ElementType && stored.m_Version < version)
                    {
                        version = stored.m_Version;
                        found = true;
                    }
                }
            }
            if (found)
            {
                return version;
            }
            MethodInfo defaults = type.GetMethod("GetProgrammedDefaultProperties",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null);
            CGraphElementProperties properties = null == defaults ? null : defaults.Invoke(null, null) as CGraphElementProperties;
            return null == properties ? CGraphElementProperties.s_CurrentVersion : properties.m_Version;
        }
    }
}
