using System;
using System.Collections;
using System.Reflection;

namespace LorraTix
{
    /// <summary>
    /// The template of the TCC defaults: the default properties of every element kind and their
    /// colour table, gathered once; defaults read from an older file are merged over it.
    /// </summary>
    public partial class CTCCGraph
    {
        /// <summary>The template: element defaults and colours of every element kind.</summary>
        internal static CGraphProperties graphTCC;

        /// <summary>Key of the graph properties last loaded (empty: the defaults).</summary>
        internal static string _LoadPropertiesKey = string.Empty;

        /// <summary>
        /// Builds the template from the programmed defaults of each element class of the module.
        /// </summary>
        internal static void OpenGraphForTesting()
        {
            CGraphProperties template = CGraphProperties.Create();
            foreach (Type type in typeof(CGraphElement).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(CGraphElement).IsAssignableFrom(type))
                {
                    continue;
                }
                CGraphElementProperties properties = FenbeRex.ValueFormatter.ProgrammedDefaultsOf(type);
                if (null != properties && !string.IsNullOrEmpty(properties.Name) && !template.m_GraphElementProps.ContainsKey(properties.Name))
                {
                    template.m_GraphElementProps.Add(properties.Name, (CGraphElementProperties)properties.Clone());
                }
            }
            template.BuildColorTableFromProperties();
            graphTCC = template;
        }

        /// <summary>
        /// The settings of properties read from an older defaults file, with an element table
        /// that holds every element kind (the template's) overridden by the file's entries: the
        /// "defaults" side of the merge. Loaded itself is left as read.
        /// </summary>
        internal static CGraphProperties TCCGmtWrapper(CGraphProperties Loaded)
        {
            if (null == graphTCC)
            {
                OpenGraphForTesting();
            }
            CGraphProperties wrapped = CGraphProperties.Create();
            wrapped.CopyAllFrom(Loaded);
            wrapped.m_GraphElementProps = new CGraphElementPropertiesTable();
            foreach (DictionaryEntry entry in graphTCC.m_GraphElementProps.m_GraphElementProps)
            {
                wrapped.m_GraphElementProps.Add(entry.Key, (CGraphElementProperties)((CGraphElementProperties)entry.Value).Clone());
            }
            foreach (DictionaryEntry entry in Loaded.m_GraphElementProps.m_GraphElementProps)
            {
                wrapped.m_GraphElementProps[entry.Key] = (CGraphElementProperties)((CGraphElementProperties)entry.Value).Clone();
            }
            wrapped.BuildColorTableFromProperties();
            return wrapped;
        }
    }
}
