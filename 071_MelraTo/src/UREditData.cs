/*
 * Wraps the rows of several editing grids as typed records. Each class reads a DataRow by column
 * position in its constructor, writes the same positions back in SetData, and decides in Equals
 * which fields identify a record. UREditData is the common base, and its CreateNew acts as a
 * factory, so any subclass instance can turn a row into a new object of its own type.
 * UREditMappingInputData also fills the combo cells of a mapping grid with every '+'-joined
 * combination of terminal names gathered from the phase, ground or voltage grids. Column order in
 * each constructor and its SetData must stay in step, since neither checks column names or types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace MelraTo
{
    // This class is used as part of a List<>() to hold our input and connection data.
    public class UREditData
    {
        /// <summary>
        /// Holds column 2 for current inputs (UREditInputData, phase and ground). Every other
        /// constructor leaves it as an empty string.
        /// </summary>
        public string CTID;

        public UREditData()
        {
            CTID = string.Empty;
        }

        //====================================================================
        virtual public void SetData(DataRow row)
        {
            // The base writes nothing. Each subclass overrides this to copy its fields back into
            // the row at the same column positions its constructor reads.
            return;
        }

        virtual public UREditData CreateNew(DataRow row)
        {
            // The base returns null. Each subclass returns a new object of its own type built from
            // the row, even when called on an instance made by its parameterless constructor.
            return null;
        }
    }

    public class UREditInputData : UREditData
    {
        public string Terminal;
        public string TerminalName;
        public string Type;
        public string PrimAmp;
        public string SecAmp;

        public UREditInputData(DataRow row)
        {
            // Each cell is converted with ToString, so a DBNull cell becomes an empty string
            // instead of throwing. The row needs at least six columns.
            this.Terminal = row[0].ToString();
            this.TerminalName = row[1].ToString();
            this.CTID = row[2].ToString();
            this.Type = row[3].ToString();
            this.PrimAmp = row[4].ToString();
            this.SecAmp = row[5].ToString();
        }

        public UREditInputData()
        {
            // Derived constructors that take a row but do not chain to base(row) run this
            // constructor first. That is why the voltage, digital and mapping records start with
            // these inherited fields empty.
            this.Terminal = string.Empty;
            this.TerminalName = string.Empty;
            this.CTID = string.Empty;
            this.Type = string.Empty;
            this.PrimAmp = string.Empty;
            this.SecAmp = string.Empty;
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditInputData input = new UREditInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Comparing exact runtime types means a phase record never equals a ground record with
            // the same TerminalName, even though both derive from this class.
            if (this.GetType() != obj.GetType()) return false;

            UREditInputData data = (UREditInputData)obj;
            // Only TerminalName counts toward equality, so two rows with the same name match even
            // when the other fields differ. Phase, ground and voltage inputs follow the same rule.
            if (data.TerminalName != this.TerminalName) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            // Positions match the row constructor, so reading a row and writing it back leaves the
            // columns unchanged. The one difference is that DBNull cells come back as empty
            // strings.
            row[0] = Terminal;
            row[1] = TerminalName;
            row[2] = CTID;
            row[3] = Type;
            row[4] = PrimAmp;
            row[5] = SecAmp;
        }
    }

    public class UREditPhaseInputData : UREditInputData
    {
        public bool Summer;

        public UREditPhaseInputData(DataRow row) 
            : base(row)
        {
            // Column 6 must hold a boxed bool. A DBNull or any other value there makes the
            // unboxing cast throw InvalidCastException out of the constructor.
            this.Summer = (bool)row[6];
        }

        public UREditPhaseInputData()
        {
            // The base parameterless constructor has already emptied these strings. A new phase
            // record starts with Summer off.
            this.Terminal = string.Empty;
            this.TerminalName = string.Empty;
            this.CTID = string.Empty;
            this.Type = string.Empty;
            this.PrimAmp = string.Empty;
            this.SecAmp = string.Empty;
            this.Summer = false;
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditPhaseInputData input = new UREditPhaseInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditPhaseInputData data = (UREditPhaseInputData)obj;
            if (data.TerminalName != this.TerminalName) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            base.SetData(row);
            // Column 6 is written after the six base columns, so the row needs a seventh column.
            row[6] = Summer;
        }
    }

    public class UREditGroundInputData : UREditInputData
    {
        public bool Summer;

        public UREditGroundInputData(DataRow row) 
            : base(row)
        {
            // As in the phase class, column 6 must already hold a bool or the cast throws.
            this.Summer = (bool)row[6];
        }

        public UREditGroundInputData()
        {
            this.Terminal = string.Empty;
            this.TerminalName = string.Empty;
            this.CTID = string.Empty;
            this.Type = string.Empty;
            this.PrimAmp = string.Empty;
            this.SecAmp = string.Empty;
            // Unlike a phase record, a new ground record starts with Summer set to true.
            this.Summer = true;
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditGroundInputData input = new UREditGroundInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditGroundInputData data = (UREditGroundInputData)obj;
            if (data.TerminalName != this.TerminalName) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            base.SetData(row);
            row[6] = Summer;
        }
    }

    public class UREditVoltageInputData : UREditInputData
    {
        public string PTID;
        public string PrimKV;
        public string SecVolt;

        public UREditVoltageInputData(DataRow row)
        {
            // The inherited UREditInputData() has already run, leaving CTID, PrimAmp and SecAmp
            // empty. Columns 2, 4 and 5 go to PTID, PrimKV and SecVolt instead.
            this.Terminal = row[0].ToString();
            this.TerminalName = row[1].ToString();
            this.PTID = row[2].ToString();
            this.Type = row[3].ToString();
            this.PrimKV = row[4].ToString();
            this.SecVolt = row[5].ToString();
        }

        public UREditVoltageInputData()
        {
            this.Terminal = string.Empty;
            this.TerminalName = string.Empty;
            this.PTID = string.Empty;
            this.Type = string.Empty;
            this.PrimKV = string.Empty;
            this.SecVolt = string.Empty;
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditVoltageInputData input = new UREditVoltageInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditVoltageInputData data = (UREditVoltageInputData)obj;
            if (data.TerminalName != this.TerminalName) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            // Writes PTID, PrimKV and SecVolt into the positions the current classes use for CTID,
            // PrimAmp and SecAmp. The two kinds therefore share the same six positions with
            // different meanings.
            row[0] = Terminal;
            row[1] = TerminalName;
            row[2] = PTID;
            row[3] = Type;
            row[4] = PrimKV;
            row[5] = SecVolt;
        }
    }

    public class UREditDigitalInputData : UREditInputData
    {
        public string InputId;
        public string DevAssignType;
        public string DevAssignId;
        public string SignalType;   // this is named "Input Type" in the C30

		public UREditDigitalInputData(DataRow row)
        {
            try
            {
                // A direct cast is used, so a DBNull or non-string cell throws
                // InvalidCastException and lands in the handler below.
                this.InputId = (string)row[0];
            }
            catch (System.InvalidCastException)
            {
                // The handler reports the bad value, overwrites the cell in the caller's row with
                // an empty string and reads it again. The source DataRow itself is therefore
                // changed, and the field ends up empty. The same pattern repeats for columns 1 to
                // 3.
                MessageBox.Show(@"Error reading DigitalInputData row - var InputId - setting value to blank - " + row[0]);
                row[0] = string.Empty;
                this.InputId = (string)row[0];
            }

            try
            {
                this.DevAssignType = (string)row[1];
            }
            catch (System.InvalidCastException)
            {
                MessageBox.Show(@"Error reading DigitalInputData row - var DevAssignType - setting value to blank - " + row[1]);
                row[1] = string.Empty;
                this.DevAssignType = (string)row[1];
            }

            try
            {
                this.DevAssignId = (string)row[2];
            }
            catch (System.InvalidCastException)
            {
                MessageBox.Show(@"Error reading DigitalInputData row - var DevAssignId - setting value to blank - " + row[2]);
                row[2] = string.Empty;
                this.DevAssignId = (string)row[2];
            }

            try
            {
                this.SignalType = (string)row[3];
            }
            catch (System.InvalidCastException)
            {
                MessageBox.Show(@"Error reading DigitalInputData row - var SignalType - setting value to blank - " + row[3]);
                row[3] = string.Empty;
                this.SignalType = (string)row[3];
            }
        }

        public UREditDigitalInputData()
        {
            // Only the four digital fields are set here. Terminal and the other inherited strings
            // were already emptied by the base constructor.
            this.InputId = string.Empty;
            this.DevAssignType = string.Empty;
            this.DevAssignId = string.Empty;
            this.SignalType = string.Empty;
        }
        
        public override UREditData CreateNew(DataRow row)
        {
            UREditDigitalInputData input = new UREditDigitalInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditDigitalInputData data = (UREditDigitalInputData)obj;
            // TerminalName is never set by this class's constructors, so digital inputs are
            // matched by InputId.
            if (data.InputId != this.InputId) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            // Only columns 0 to 3 are written, so the inherited current fields are never stored
            // for a digital row.
            row[0] = InputId;
            row[1] = DevAssignType;
            row[2] = DevAssignId;
            row[3] = SignalType;
        }
    }

    public class UREditMappingInputData : UREditInputData
    {
        public string m_SourceId;  
        public string m_Type;      
        public string m_Label;     
        public string m_Setting;


        public UREditMappingInputData(DataRow row)
        {
            // Unlike the digital and output constructors, these casts have no handler. A DBNull or
            // non-string cell throws InvalidCastException to the caller.
            this.m_SourceId = (string)row[0];
            this.m_Type = (string)row[1];
            this.m_Label = (string)row[2];
            this.m_Setting = (string)row[3];
        }

        public UREditMappingInputData()
        {
            this.m_SourceId = string.Empty;
            this.m_Type = string.Empty;
            this.m_Label = string.Empty;
            this.m_Setting = string.Empty;
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditMappingInputData input = new UREditMappingInputData(row);
            return input;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditMappingInputData data = (UREditMappingInputData)obj;
            // A mapping record is identified by the pair of source id and label. Two rows with the
            // same source but different labels are distinct.
            if (data.m_SourceId != this.m_SourceId || data.m_Label != this.m_Label) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            row[0] = m_SourceId;
            row[1] = m_Type;
            row[2] = m_Label;
            row[3] = m_Setting;
        }

        //====================================================================
        public void PopulateSettingCombos( ExDataGridView MappingDgv, ExDataGridView PhaseDgv, ExDataGridView GroundDgv, ExDataGridView VoltageDgv )
        {
            // inputs collects the de-duplicated terminal names of the chosen source grid, and
            // outputs the combinations built from them. Both lists are reused from one mapping row
            // to the next.
            List<string> inputs = new List<String>();
            int i;
            List<string> outputs = new List<String>();

            for (i = 0; i < MappingDgv.Rows.Count; i++)
            {
                // Column 3 of each mapping row must be a combo cell, or the cast throws. Its items
                // are rebuilt from scratch for every row.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)MappingDgv[3, i];
                cell.Items.Clear();
                outputs.Clear();
                // Column 1 must hold a non-null source kind. It is trimmed and upper-cased, so '
                // current-phase ' selects the phase grid. After the loop, Type holds the last
                // row's normalized label.
                string sLabel = MappingDgv[1, i].Value.ToString();
                this.Type = sLabel;
                string lab = sLabel.Trim().ToUpper();
                this.Type = lab;
                if (lab == "CURRENT-PHASE")
                {
                    // Terminal names are read from column 0 of the selected grid.
                    GetTerminals(PhaseDgv, 0, inputs);
                }
                else if (this.Type == "CURRENT-GROUND")
                {
                    GetTerminals(GroundDgv, 0, inputs);
                }
                else if (this.Type == "VOLTAGE")
                {
                    GetTerminals(VoltageDgv, 0, inputs);
                }

                if (inputs.Count > 0)
                {
                    // Every nonempty subset of the first eight names becomes one combo item. For
                    // example, two names give three items.
                    TerminalAssembler(inputs, outputs, inputs.Count);
                    for (int j = 0; j < outputs.Count; j++)
                    {
                        cell.Items.Add(outputs[j].ToString());
                    }
                }
            }
        }

        //
        // This takes a gridview and a column from that grid view and puts all terminal names from that column
        //  into a message list.  For example, gather all terminals from gridview bus voltages into one list.
        // 

        public void GetTerminals(ExDataGridView Dgv, int Col, List<string> Terminals)
        {
            int n;
            // The list is cleared first, so it reflects only this grid.
            Terminals.Clear();

            for (int i = 0; i < Dgv.Rows.Count; i++)
            {
                // Every cell in the column must hold a non-null Value, since ToString is called on
                // it directly. Names that are blank after trimming are skipped.
                string sterm = Dgv[Col, i].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(sterm))
                {
                    n = 0;
                    if (Terminals.Count > 0)
                    {
                        // The scan leaves n equal to Terminals.Count only when no stored name
                        // matches case-insensitively after trimming. For example, 'An', ' an ' and
                        // 'Bn' yield ['An', 'Bn'], keeping the first spelling.
                        while (sterm.ToUpper() != Terminals[n].Trim().ToUpper())
                        {
                            n++;
                            if (n >= Terminals.Count) break;
                        }
                    }
                    if (n == Terminals.Count)
                    {
                        Terminals.Add(sterm);
                    }
                }
            }
        }

        //
        // Take the input list and append all possible combinations.  this is used for computing trip units from user choosen currents
        //    For example, given An Bn Cn In terminals output a list of An+Bn+Cn+In, An+Bn+Cn, An+Bn+In, An+Cn+In, Bn+Cn+In, An+Bn, An+Cn, 
        //     An+In .... etc etc.   The max number of terminals stored is 8.  8 terminals = (2^8) - 1 = 256 -1 = 255 potential choices.
        // 
        public void TerminalAssembler(List<string> Input, List<string> Output, int NumTerminals)
        {
            string terminals;

            Output.Clear();

            if (NumTerminals > 8) NumTerminals = 8;  // limit the number of channels user can deal with

            //
            // We loop through all bit values from 1 up to (2^NumTerminals) - 1 (bits = 0 wouldn't make sense)
            // As we go through each one we check each bit to see if it is "on".  
            // If the bit is "on" we look at the input list matching the bit order and take the value from the input list
            // We keep adding the input values for the bits that are on to get the output value.
            //

            int numTermsToCheck = 1 << NumTerminals;

            // bits runs from 1 to 2^NumTerminals - 1, at most 255, which fits a ushort. Bit i
            // selects Input[i], so for A, B, C the outputs come in the order A, B, A+B, C, A+C,
            // B+C, A+B+C.
            for (ushort bits = 1; bits < (numTermsToCheck); bits++)
            {
                ushort test = 1;
                terminals = "";
                // Input must hold at least NumTerminals entries, because Input[i] is indexed
                // without a bounds check.
                for (int i = 0; i < NumTerminals; i++)
                {
                    // An empty Input entry contributes nothing. A subset made only of empty
                    // entries therefore adds an empty string, and subsets that differ only by such
                    // entries produce the same text.
                    if ((test & bits) != 0 && !string.IsNullOrEmpty(Input[i]))
                    {
                        // The '+' separator is added only once text already exists, so no item
                        // starts with '+'.
                        if (!string.IsNullOrEmpty(terminals)) terminals = terminals + "+";
                        terminals = terminals + Input[i];
                    }
                    test <<= 1;
                }
                Output.Add(terminals);
            }
        }
    }

    public class UREditOutputData : UREditData
    {
        public string OutputID;
        public string Element;
        public string Level;

        public UREditOutputData(DataRow row)
        {
            try
            {
                // This follows the same cast-and-recover pattern as the digital constructor. A
                // non-string cell is reported, replaced with an empty string in the row itself,
                // and then read back.
                this.OutputID = (string)row[0];
            }
            catch (System.InvalidCastException)
            {
                DialogResult msgRes;
                msgRes = MessageBox.Show("Error reading OutputData row - var OutputID - setting value to blank - " + row[0]);
                row[0] = string.Empty;
                this.OutputID = (string)row[0];
            }

            try
            {
                this.Element = (string)row[1];
            }
            catch (System.InvalidCastException)
            {
                DialogResult msgRes;
                msgRes = MessageBox.Show("Error reading OutputData row - var Element - setting value to blank - " + row[1]);
                row[1] = string.Empty;
                this.Element = (string)row[1];
            }

            try
            {
                this.Level = (string)row[2];
            }
            catch (System.InvalidCastException)
            {
                DialogResult msgRes;
                msgRes = MessageBox.Show("Error reading OutputData row - var Level - setting value to blank - " + row[2]);
                row[2] = string.Empty;
                this.Level = (string)row[2];
            }
        }

        /// <summary>
        /// Leaves OutputID, Element and Level null. Only CTID is set, to empty, by the base
        /// constructor.
        /// </summary>
        public UREditOutputData()
        {
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditOutputData output = new UREditOutputData(row);
            return output;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (this.GetType() != obj.GetType()) return false;

            UREditOutputData data = (UREditOutputData)obj;
            // Output records are matched on OutputID alone, so Element and Level may differ.
            if (data.OutputID != this.OutputID) return false;

            return true;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            row[0] = OutputID;
            row[1] = Element;
            row[2] = Level;
        }
    }

    // This class is used as part of a List<>() to hold our interlock and connection data.
    public class UREditInterlockData : UREditData
    {
        public string DeviceType;
        public string DeviceID;
        public string Action;

        public UREditInterlockData(DataRow row)
        {
            // These are direct casts with no handler, so each of the first three columns must hold
            // a string.
            this.DeviceType = (string)row[0];
            this.DeviceID = (string)row[1];
            this.Action = (string)row[2];
        }

        public UREditInterlockData()
        {
            // New interlocks start with all three fields empty; "" and string.Empty are the same
            // value.
            this.DeviceType = "";
            this.DeviceID = string.Empty;
            this.Action = "";
        }

        public override UREditData CreateNew(DataRow row)
        {
            UREditInterlockData Interlock = new UREditInterlockData(row);
            return Interlock;
        }

        //====================================================================
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (this.GetType() != obj.GetType())
                return false;

            UREditInterlockData data = (UREditInterlockData)obj;
            // Unlike the other classes, every field takes part here. An interlock equals another
            // only when device type, device id and action all match.
            if (data.DeviceType == this.DeviceType && data.DeviceID == this.DeviceID && data.Action == this.Action)
                return true;

            return false;
        }

        //====================================================================
        public override void SetData(DataRow row)
        {
            row[0] = DeviceType;
            row[1] = DeviceID;
            row[2] = Action;
        }
    }    
}
