using System.Collections.Generic;
using System.ComponentModel;
using ObmeTro;

namespace TalnoLor
{
    /// <summary>
    /// One path command of a shape, over the CommandData it edits; Param0 to Param6 are the
    /// command's parameters by position (a missing one reads as 0).
    /// </summary>
    public class ViewModelCommand : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The commands offered in the command column, one name a command.</summary>
        public static List<SymbolData.Command> Commands = new List<SymbolData.Command>
        {
            SymbolData.Command.commandMove, SymbolData.Command.commandLine, SymbolData.Command.commandHorz,
            SymbolData.Command.commandVert, SymbolData.Command.commandBezier, SymbolData.Command.commandQBezier,
            SymbolData.Command.commandSmoothBezier, SymbolData.Command.commandQSmoothBezier,
            SymbolData.Command.commandEllipticalArc, SymbolData.Command.commandClose
        };

        internal SymbolData.CommandData m_data;
        ViewModelShape m_shape;

        public ViewModelCommand(ViewModelShape shape) : this(shape, new SymbolData.CommandData()) { }

        public ViewModelCommand(ViewModelShape shape, SymbolData.CommandData data)
        {
            m_shape = shape;
            m_data = data;
        }

        void Changed(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            if (m_shape != null)
                m_shape.CommandChanged();
        }

        public SymbolData.Command Command
        {
            get { return m_data.command; }
            set { m_data.command = value; Changed("Command"); }
        }

        internal double GetParam(int i)
        {
            return i < m_data.parameters.Count ? m_data.parameters[i] : 0;
        }

        internal void SetParam(int i, double value)
        {
            while (m_data.parameters.Count <= i)
                m_data.parameters.Add(0);
            m_data.parameters[i] = value;
            Changed("Param" + i);
        }

        public double Param0 { get { return GetParam(0); } set { SetParam(0, value); } }
        public double Param1 { get { return GetParam(1); } set { SetParam(1, value); } }
        public double Param2 { get { return GetParam(2); } set { SetParam(2, value); } }
        public double Param3 { get { return GetParam(3); } set { SetParam(3, value); } }
        public double Param4 { get { return GetParam(4); } set { SetParam(4, value); } }
        public double Param5 { get { return GetParam(5); } set { SetParam(5, value); } }
        public double Param6 { get { return GetParam(6); } set { SetParam(6, value); } }
    }
}
