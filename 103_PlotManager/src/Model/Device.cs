/*
 * Holds one device's result columns from a study output and turns them into plot-ready series for
 * time-series, multi-study, harmonic and traction power reports. A loader fills DataCollection, a
 * list of float columns, and sets outputReportData and ParentOutputReport; the Make*DataSet
 * methods then pick a column through the mapping tables in Constant, keyed by device type index
 * and plot type index. They rescale it as needed: percent voltage to kV, slip to rpm, kA to A, or
 * a harmonic spectrum rebuilt into one cycle of waveform. ParentOutputReport supplies sibling
 * devices, data tables, the system frequency and the study type. Dispose empties the columns and
 * drops outputReportData, after which MakeTSDataSet and MakeTractionPowerDataSet return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PlotManager.Model
{
    /// <summary>
    /// One device's identity, ratings and result columns, together with the conversions that turn
    /// those columns into chart series.
    /// </summary>
    public class Device:IDisposable
    {
        #region fields
        public int DeviceIID { get; set; }
        /// <summary>
        /// Text ID; MakeTSDataSet compares bus IDs of this kind with the connected bus and with
        /// rows of the IVFD table.
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// Cast to TractionDeviceType in GetkvBypercent to choose the Node/Bus and Trip conversion
        /// rules.
        /// </summary>
        public int DeviceType { get; set; }
        /// <summary>
        /// Base for the traction percent-to-kV conversions; while it is 0, MakeTractionPowerDataSet
        /// leaves voltage columns as percent.
        /// </summary>
        public double RatedKV { get; set; }
        public virtual string RatedKVStr
        {
            get
            {
                // Values below 1e-8, including 0 and negatives, show as an empty string so an
                // unset rating stays blank; 13.8 gives "13.8" and 0.4166666 gives "0.417",
                // formatted with the current culture.
                if (RatedKV >= 0.00000001)
                    return Math.Round(RatedKV, 3).ToString();
                else
                    return "";
            }
        }
        public virtual string NominalKVStr
        {
            get
            {
                // Same blank-below-1e-8 and three-decimal rule as RatedKVStr; with the
                // constructor's 0 this shows "" until a value is set.
                if (NominalKV >= 0.00000001)
                    return Math.Round(NominalKV, 3).ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// MakeTSDataSet tests this against TractionDeviceType.Bus and several numeric codes, and
        /// MakeMSDataSet tests it against DEVICE_ITEM_TYPE.BUSES, to choose the column and the
        /// scaling.
        /// </summary>
        public int ItemType { get; set; }//device's root type
        /// <summary>
        /// Read as a PHASE_TYPE by GetkvBypercent whenever a traction voltage column is converted.
        /// </summary>
        public int PhaseType { get; set; }
        /// <summary>
        /// Used in place of the rated value by GetkvBypercent for Node and Bus devices with
        /// single-phase and three-wire phase types.
        /// </summary>
        public double NominalKV { get; set; }
        /// <summary>
        /// Supplies ratedkV, connectedBus and poles to MakeTSDataSet; a null value makes
        /// MakeTSDataSet and MakeTractionPowerDataSet return null.
        /// </summary>
        public OutputReportData outputReportData { get; set; }

        /// <summary>
        /// One list per stored quantity, all read by index; the Make methods return some of these
        /// lists directly, so a caller that changes such a list changes this device's data.
        /// </summary>
        public List<List<float>> DataCollection { get; set; }

        /// <summary>
        /// Back reference used to look up the connected bus device, the IVFD table, SystemFrequency
        /// and StudyType; the Make methods that use it need it set first.
        /// </summary>
        public OutputReport ParentOutputReport { get; set; }
        #endregion

        #region methods
        
        public Device()
        {
            // Created here so the null checks in the Make methods pass before any data is loaded;
            // DataCollection stays null until it is assigned.
            outputReportData = new OutputReportData();
            NominalKV = 0.0;
        }
        
        public void Dispose()
        {
            if (DataCollection != null)
            {
                // Clearing before dropping the reference also empties the list for any other
                // holder of the same list object.
                DataCollection.Clear();
                DataCollection = null;
            }
            outputReportData.Dispose();
            outputReportData = null;
        }
        #endregion
    
        #region TIME SERIES REPORT

        /// <summary>
        /// Returns the time-series column for one plot, converted by the first rule that matches:
        /// Speed scaled by 120/poles, voltage percent turned into kV when isVoltagePlot is set, or
        /// Vterminal rebased by ratedkV/connectKV. Each conversion builds a new list; if none
        /// applies, the stored column itself is returned. The rated kV used may come from this
        /// device, its connected bus, or the IVFD input kV row for that bus.
        /// </summary>
        public List<float> MakeTSDataSet(int deviceTypeIndex, int plotTypeIndex, bool isVoltagePlot)
        {
            if (outputReportData == null) return null;

            // The mapping turns the UI plot position into a column index, and the parallel string
            // table gives the plot name that the conversions below compare against.
            int plotIndex = (int)Constant.TSPlotTypeMapping[deviceTypeIndex][plotTypeIndex];
            string plotString = Constant.TSPlotType_string[deviceTypeIndex][plotTypeIndex];

            List<float> original = DataCollection[plotIndex];

            //Get the Rated_kV of this bus
            float ratedkV = 0.0F;
            float connectKV = 0.0F;
            bool inputKVFound = false;
            if (ItemType == (int)TractionDeviceType.Bus)
            {
                // Parses the text form of the stored rating, so a value that is not a number in
                // the current culture throws here.
                ratedkV = float.Parse(outputReportData.ratedkV.ToString());
            }
            else
            {
                ratedkV = float.Parse(outputReportData.ratedkV.ToString());
                // For these item codes the connected bus's rating replaces this device's own
                // rating, provided a bus is named.
                if (ItemType == 0
                    || ItemType == 3
                    || ItemType == 18
                    || ItemType == 4
                    || ItemType == 16)
                {
                    if (outputReportData.connectedBus != null)
                    {
                        string busId = outputReportData.connectedBus;
                        // From here ratedkV is the bus's rating, while connectKV below keeps this
                        // device's own rating, so the later Vterminal ratio converts between the
                        // two.
                        ratedkV = float.Parse(ParentOutputReport.DeviceCollection[busId].outputReportData.ratedkV.ToString());

                        // Only item code 0 consults the IVFD table; the loop does not stop at a
                        // match, so the last row whose InputElementID1 equals the bus ID sets
                        // ratedkV.
                        if (ItemType == 0 &&
                            ParentOutputReport.tableCollection.Tables.Contains("IVFD"))
                        {
                            DataTable IVFD = ParentOutputReport.tableCollection.Tables["IVFD"];
                            foreach (DataRow row in IVFD.Rows)
                            {
                                if (row["InputElementID1"].ToString().Trim() == busId)
                                {
                                    // Recording the match makes the Vterminal branch keep the raw
                                    // value instead of rescaling it for item code 0.
                                    inputKVFound = true;
                                    ratedkV = float.Parse(row["InputkV"].ToString());
                                }
                            }
                        }
                        else
                        {
                            inputKVFound = false;
                        }
                    }

                }
                //Get the Rated_kV of the connected bus
                if (ItemType == 0
                    || ItemType == 4
                    || ItemType == 3
                    || ItemType == 18)
                {
                    // Always this device's own rating, even after ratedkV was replaced by the
                    // bus's rating above; for example, with own 4.16 and bus 4.0, Vterminal 100
                    // becomes 100 × 4.0/4.16 ≈ 96.15.
                    connectKV = float.Parse(outputReportData.ratedkV.ToString());
                }
            }

            //Speed multiplier
            int numOfPoles = 0;
            float speedMultiplier = 1f;
            if (ItemType == 2 || ItemType == 3 || ItemType == 18)
            {
                // The speed multiplier is 120 divided by the pole count as a float,
                // e.g. 4 poles gives 120/4 = 30. Zero or negative poles keep the multiplier at 1.
                numOfPoles = int.Parse(outputReportData.poles.ToString());
                if (numOfPoles > 0)
                    speedMultiplier = 120f / numOfPoles;
            }
            else if (ItemType == 17)
            {
                // Leaves the default of 1, so Speed for this item code passes through unchanged.
                speedMultiplier = 1F;
            }

            //Convert the Device Speed Data From "0.7 slip" to "836.7173 rpm"
            if (ItemType != (int)TractionDeviceType.Bus)
            {
                if (plotString == "Speed")
                {
                    // Only a multiplier above 1, which means 1 to 119 poles, converts; for
                    // example, 4 poles gives 30, so a stored 27.89 becomes about 836.7. Otherwise
                    // the Speed column falls through and is returned as stored.
                    if (speedMultiplier > 1)
                    {
                        float[] values = new float[original.Count];
                        for (int i = 0; i < original.Count; i++)
                        {
                            values[i] = original[i] * speedMultiplier;
                        }
                        return values.ToList();
                    }
                }
            }

            //Convert the Device Voltage Data From "Vpercent" to "Vrated"
            if (isVoltagePlot)
            {
                // Percent of rating times ratedkV/100, which holds for buses too; for example,
                // 98.5 at 13.8 kV gives 13.593.
                if (plotString == "Voltage" || plotString == "Vterminal" || plotString == "Vbus")
                {
                    float[] values = new float[original.Count];
                    for (int i = 0; i < original.Count; i++)
                    {
                        values[i] = original[i] * ratedkV / 100;
                    }
                    return values.ToList();
                }
            }
            else
            {
                if (plotString == "Vterminal")
                {
                    // This ratio path covers only these three item codes; any other device
                    // reaching Vterminal here gets the stored column.
                    if (ItemType == 0
                        || ItemType == 3
                        || ItemType == 4)
                    {
                        float[] values = new float[original.Count];
                        for (int i = 0; i < original.Count; i++)
                        {
                            float terminal = 0.0F;
                            // When an IVFD row matched for item code 0, the stored value is used
                            // as is.
                            if (inputKVFound && ItemType == 0)
                                terminal = original[i];
                            else
                                terminal = original[i] * (ratedkV / connectKV);

                            values[i] = terminal;
                        }
                        return values.ToList();
                    }
                }
            }

            // No conversion matched, so the caller gets the DataCollection list itself and not a
            // copy.
            return original;

        }

        /// <summary>
        /// Picks a multi-study column with no scaling: buses always read column 1, other devices
        /// read the mapped index plus one, so mapped index 0 reads column 1. The stored list itself
        /// is returned.
        /// </summary>
        public List<float> MakeMSDataSet(int deviceTypeIndex, int plotTypeIndex)
        {
            List<float> dataList = null;

            if (this.ItemType == (int)DEVICE_ITEM_TYPE.BUSES)
                dataList = DataCollection[1];
            else
            {
                int plotTypeIndexInFile = (int)Constant.MSPlotTypeMapping[deviceTypeIndex][plotTypeIndex];
                dataList = DataCollection[plotTypeIndexInFile + 1];
            }
            return dataList;
        }



        #endregion


        #region HAMONIC ANALYSIS REPORT

        /// <summary>
        /// Builds an x/y pair for a harmonic plot. Studies other than harmonic load flow shift the
        /// plot index by 2, so for them index 0 reaches the per-column branch 2 and every higher
        /// index reaches the last branch. Branch 0 rebuilds one fundamental cycle of waveform from
        /// the magnitude/angle spectrum, branch 1 plots the spectrum, and the last two branches
        /// plot column 1 or column 2 against column 0. Each loop stops one row short of column 0's
        /// length, so the final row is never used.
        /// </summary>
        public Tuple<List<float>, List<float>> MakeHADataSet(int deviceTypeIndex, int plotTypeIndex, bool display)
        {
            // The incoming device index is remapped first, and the later scaling checks against 1
            // and 5–10 use the remapped value.
            deviceTypeIndex = Constant.GetHADeviceType(deviceTypeIndex);
            
            plotTypeIndex = (this.ParentOutputReport.StudyType == STUDY_TYPES.HARMONIC_LOAD_FLOW) ? plotTypeIndex : plotTypeIndex + 2;

            // 2501 samples with a step of 1/(2500·f) run t from 0 to exactly one fundamental
            // period, both ends included; at 60 Hz the step is about 6.667 µs and the last t is
            // about 16.667 ms.
            int samples = 2501;
            List<float> xData = new List<float>();//represents the frequency or time
            List<float> yData = new List<float>();//represents the values
            List<float> frequency = new List<float>();
            List<float> magnitudeList = new List<float>();
            List<float> phaseList = new List<float>();

            if (plotTypeIndex == 0)
            {
                for (int i = 0; i < DataCollection[0].Count - 1; i++)
                {
                    float magnitude = DataCollection[2][i];
                    // Converts the angle column from degrees to radians; 90 gives about 1.5708.
                    float phase = (float)(DataCollection[3][i] / 180f * 3.141592);

                    // Rows with zero magnitude and zero angle are dropped so that the sample loop
                    // below sums only the components that are present.
                    if (magnitude != 0 || phase != 0)
                    {
                        frequency.Add(DataCollection[0][i]);
                        magnitudeList.Add(magnitude);
                        phaseList.Add(phase);
                    }
                }
                float timestep = (float)(1.0 / (2500 * ParentOutputReport.SystemFrequency));
                // 2πf; multiplying it by column 0 treats that column as a harmonic order, so order
                // 5 at 60 Hz runs at about 1885 rad/s.
                float temp = (float)(6.283184 * ParentOutputReport.SystemFrequency);
                for (int k = 0; k < samples; k++)
                {
                    float t = timestep * k;//time
                    float data = 0;
                    for (int n = 0; n < frequency.Count; n++)
                    {
                        float temp2 = frequency[n] * temp * t + phaseList[n];
                        // The absolute magnitude is used, so each component's sign comes only from
                        // its phase.
                        temp2 = (float)(Math.Abs(magnitudeList[n]) * Math.Sin(temp2));
                        data += temp2;

                    }

                    // x is t·f, so the axis runs from 0 to 1 cycle and does not depend on the
                    // system frequency.
                    xData.Add(t * ParentOutputReport.SystemFrequency);//time
                    // Remapped device type 1 keeps the summed value; every other type is
                    // multiplied by 100.
                    yData.Add((deviceTypeIndex == 1) ? data : data * 100);
                }

            }
            else if (plotTypeIndex == 1)
            {
                // The same ×1 or ×100 rule as the waveform branch is applied to each spectrum bar.
                float level = (deviceTypeIndex == 1) ? 1f : (float)100;
                for (int i = 0; i < DataCollection[0].Count - 1; i++)
                {
                    // The first row is plotted as 0 whatever its stored value.
                    if (i == 0)
                        yData.Add(0);
                    else
                    {
                        // Remapped device types 5 to 10 plot the absolute magnitude, so negative
                        // stored values appear as positive bars.
                        if ((deviceTypeIndex == 5) ||
                            (deviceTypeIndex == 6) ||
                        (deviceTypeIndex == 7) ||
                        (deviceTypeIndex == 8) ||
                        (deviceTypeIndex == 9) ||
                        (deviceTypeIndex == 10))
                        {
                            yData.Add(level * Math.Abs(DataCollection[2][i]));
                        }
                        else
                        {
                            yData.Add(level * DataCollection[2][i]);
                        }
                    }

                    // With display set, column 0 is used as stored; otherwise it is multiplied by
                    // the system frequency, so 5 at 50 Hz becomes 250.
                    if (display)
                        xData.Add(DataCollection[0][i]);
                    else
                        xData.Add(ParentOutputReport.SystemFrequency * DataCollection[0][i]);
                }

            }
            else if (plotTypeIndex == 2)
            {
                // Here the display flag divides column 0 by the system frequency instead, so 300
                // at 60 Hz becomes 5.
                for (int i = 0; i < DataCollection[0].Count - 1; i++)
                {
                    yData.Add(DataCollection[1][i]);
                    if (display)
                        xData.Add(DataCollection[0][i] / (float)ParentOutputReport.SystemFrequency);
                    else
                        xData.Add(DataCollection[0][i]);
                }
            }
            else
            {
                // Reached by index 3 and above, which includes every index of 1 or more once the
                // non-load-flow shift of 2 is applied.
                for (int i = 0; i < DataCollection[0].Count - 1; i++)
                {
                    yData.Add(DataCollection[2][i]);
                    if (display)
                        xData.Add(DataCollection[0][i] / (float)ParentOutputReport.SystemFrequency);
                    else
                        xData.Add(DataCollection[0][i]);
                }

            }
            // Both lists have one entry per loop pass, so x and y pair up by index.
            return new Tuple<List<float>, List<float>>(xData, yData);

        }


        #endregion


        #region TRACTION POWER RUPORT

        /// <summary>
        /// Column order for bus traction plots; MakeTractionPowerDataSet uses Voltage_Phase_CA (5)
        /// as the upper bound of the range converted to kV.
        /// </summary>
        private enum TractionPlotBus
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Phase_AB = 3,
            Voltage_Phase_BC = 4,
            Voltage_Phase_CA = 5,
            Voltage_Angle_Phase_A = 6,
            Voltage_Angle_Phase_B = 7,
            Voltage_Angle_Phase_C = 8
        }

        /// <summary>
        /// In this layout 0–2 and 6–8 are voltage magnitudes and 18–20 are currents, which are the
        /// ranges MakeTractionPowerDataSet converts to kV or multiplies by 1000 for lumped loads.
        /// </summary>
        private enum TractionPlotLumpedLoad
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            AmpS_A = 18,
            AmpS_B = 19,
            AmpS_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Same column layout as the lumped load plots, so static loads share that conversion
        /// branch.
        /// </summary>
        private enum TractionPlotStaticLoads
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            Amps_A = 18,
            Amps_B = 19,
            Amps_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Same layout again; synchronous generators go through the shared voltage and current
        /// branch.
        /// </summary>
        private enum TractionPlotSynGenerators
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            Amps_A = 18,
            Amps_B = 19,
            Amps_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Identical layout to the generator plots and converted by the same branch.
        /// </summary>
        private enum TractionPlotSynMotors
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            Amps_A = 18,
            Amps_B = 19,
            Amps_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Identical layout to the generator plots and converted by the same branch.
        /// </summary>
        private enum TractionPlotIndMotors
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            Amps_A = 18,
            Amps_B = 19,
            Amps_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Track node plots: 0–2 are converted as line-to-neutral (isLN true) and 3–5 as
        /// line-to-line (isLN false) in MakeTractionPowerDataSet.
        /// </summary>
        private enum TractionPlotTrackNodes
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Phase_AB = 3,
            Voltage_Phase_BA = 4,
            Voltage_Phase_CA = 5,
            Voltage_Angle_Phase_A = 6,
            Voltage_Angle_Phase_B = 7,
            Voltage_Angle_Phase_C = 8,
        }

        /// <summary>
        /// Utility plots use the shared load/generator layout and conversion branch.
        /// </summary>
        private enum TractionPlotUtility
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Voltage_Phase_AB = 6,
            Voltage_Phase_BC = 7,
            Voltage_Phase_CA = 8,
            kW_Phase_A = 9,
            kW_Phase_B = 10,
            kW_Phase_C = 11,
            kVar_A = 12,
            kVar_B = 13,
            kVar_C = 14,
            kVA_A = 15,
            kVA_B = 16,
            kVA_C = 17,
            Amps_A = 18,
            Amps_B = 19,
            Amps_C = 20,
            kWh = 21,
        }

        /// <summary>
        /// Trip plots: 0–2 are voltages, 20–22 are phase currents multiplied by 1000, and
        /// Location_Distance (6) has its first five values clamped at 0 in
        /// MakeTractionPowerDataSet.
        /// </summary>
        private enum TractionPlotTrip
        {
            Voltage_Phase_A = 0,
            Voltage_Phase_B = 1,
            Voltage_Phase_C = 2,
            Voltage_Angle_Phase_A = 3,
            Voltage_Angle_Phase_B = 4,
            Voltage_Angle_Phase_C = 5,
            Location_Distance = 6,
            Total_kW = 7,
            Total_kVar = 8,
            Average_kA = 9,
            Average_Current_Angle = 10,
            kW_Phase_A = 11,
            kW_Phase_B = 12,
            kW_Phase_C = 13,
            kVar_Phase_A = 14,
            kVar_Phase_B = 15,
            kVar_Phase_C = 16,
            kVA_Phase_A = 17,
            kVA_Phase_B = 18,
            kVA_Phase_C = 19,
            Amps_Phase_A = 20,
            Amps_Phase_B = 21,
            Amps_Phase_C = 22,
            Net_Acceleration = 23,
            Acceleration_Resistance = 24,
            Rolling_Resistance = 25,
            Curve_Resistance = 26,
            Grade_Resistance = 27,
            Tractive_Effort = 28,
            Speed = 29,
            kWh = 30,
        }

        /// <summary>
        /// Track segment plots: 9–11 and 22–24 are the phase currents multiplied by 1000; the
        /// average currents at 12 and 25 are left as stored.
        /// </summary>
        private enum TractionPlotTrackSegments
        {
            kW_From_Phase_A = 0,
            kW_From_Phase_B = 1,
            kW_From_Phase_C = 2,
            kVar_From_Phase_A = 3,
            kVar_From_Phase_B = 4,
            kVar_From_Phase_C = 5,
            kVA_From_Phase_A = 6,
            kVA_From_Phase_B = 7,
            kVA_From_Phase_C = 8,
            Amps_From_Phase_A = 9,
            Amps_From_Phase_B = 10,
            Amps_From_Phase_C = 11,
            Average_Amps_From_Side = 12,
            kW_To_Phase_A = 13,
            kW_To_Phase_B = 14,
            kW_To_Phase_C = 15,
            kVar_To_Phase_A = 16,
            kVar_To_Phase_B = 17,
            kVar_To_Phase_C = 18,
            kVA_To_Phase_A = 19,
            kVA_To_Phase_B = 20,
            kVA_To_Phase_C = 21,
            Amps_To_Phase_A = 22,
            Amps_To_Phase_B = 23,
            Amps_To_Phase_C = 24,
            Average_Amps_To_Side = 25,
            Voltage_Drop_Phase_A = 26,
            Voltage_Drop_Phase_B = 27,
            Voltage_Drop_Phase_C = 28,
            kW_Losses_Phase_A = 29,
            kW_Losses_Phase_B = 30,
            kW_Losses_Phase_C = 31,
            kVar_Losses_Phase_A = 32,
            kVar_Losses_Phase_B = 33,
            kVar_Losses_Phase_C = 34,
        }

        /// <summary>
        /// Branch plots: 9–11 and 22–25 are multiplied by 1000, which also covers
        /// Average_Amps_To_Side.
        /// </summary>
        private enum TractionPlotBranches
        {
            kW_From_Phase_A = 0,
            kW_From_Phase_B = 1,
            kW_From_Phase_C = 2,
            kVar_From_Phase_A = 3,
            kVar_From_Phase_B = 4,
            kVar_From_Phase_C = 5,
            kVA_From_Phase_A = 6,
            kVA_From_Phase_B = 7,
            kVA_From_Phase_C = 8,
            Amps_From_Phase_A = 9,
            Amps_From_Phase_B = 10,
            Amps_From_Phase_C = 11,
            Average_Amps_From_Side = 12,
            kW_To_Phase_A = 13,
            kW_To_Phase_B = 14,
            kW_To_Phase_C = 15,
            kVar_To_Phase_A = 16,
            kVar_To_Phase_B = 17,
            kVar_To_Phase_C = 18,
            kVA_To_Phase_A = 19,
            kVA_To_Phase_B = 20,
            kVA_To_Phase_C = 21,
            Amps_To_Phase_A = 22,
            Amps_To_Phase_B = 23,
            Amps_To_Phase_C = 24,
            Average_Amps_To_Side = 25,
            Voltage_Drop_Phase_A = 26,
            Voltage_Drop_Phase_B = 27,
            Voltage_Drop_Phase_C = 28,
            kW_Losses_Phase_A = 29,
            kW_Losses_Phase_B = 30,
            kW_Losses_Phase_C = 31,
            kVar_Losses_Phase_A = 32,
            kVar_Losses_Phase_B = 33,
            kVar_Losses_Phase_C = 34,
            kWh_From_Phase_A = 35,
            kWh_From_Phase_B = 36,
            kWh_From_Phase_C = 37,
            kWh_To_Phase_A = 38,
            kWh_To_Phase_B = 39,
            kWh_To_Phase_C = 40,
        }

        /// <summary>
        /// Codes compared with DeviceType in GetkvBypercent and with ItemType in MakeTSDataSet,
        /// where Bus = 1 selects the bus rules.
        /// </summary>
        public enum TractionDeviceType
        {
            Bus = 1,
            PowerGrid = 3,
            Transformer_2W = 15,
            Impedeance = 20,
            Node = 45,
            Segment = 46,
            Trip = 49

        }

        /// <summary>
        /// Converts one percent value to kV according to phase type, the isLN flag, plot index and
        /// device type. The base formula is vpercent·RatedkV/100. Several cases divide by √3 or by
        /// 2. Node and Bus devices on single-phase and three-wire types use NominalKV, Trip devices
        /// get vpercent back unchanged, and any phase/flag combination not handled returns 0. Some
        /// branches read the RatedKV property rather than the parameter; the callers pass
        /// (float)RatedKV, so both carry the same rating.
        /// </summary>
        private float GetkvBypercent(int phasetype, float RatedkV, float vpercent, bool isLN, int plotType)
        {
            float kv = 0.0F;
            TractionDeviceType devicetype = (TractionDeviceType)this.DeviceType;
            switch ((PHASE_TYPE)phasetype)
            {
                case PHASE_TYPE.THREE_PHASE:
                    {
                        // For three-phase plots 0–2 with isLN false, 100% at 13.8 kV gives 13.8/√3
                        // ≈ 7.967; every other three-phase plot gets the plain formula.
                        if (isLN == false && ((plotType == 0) || (plotType == 1) || (plotType == 2)))
                        {
                            //如果 是三相且是线电压
                            kv = vpercent * RatedkV / 100.0F / (float)Math.Sqrt(3.0);
                        }
                        else
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.SINGLE_PHASE_2W:
                    {
                        // Single-phase two-wire values convert only when isLN is true; otherwise
                        // the result stays 0.
                        if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.SINGLE_PHASE_3W:
                    {
                        if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.DC:
                    {
                        // Both DC branches use the same formula, so the isLN flag has no effect
                        // here.
                        if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        else
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.A:
                    {
                        // A Node or Bus on phase A scales NominalKV instead; for example, 0.24 kV
                        // nominal at 95% gives 0.228.
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            // Trip values are returned unchanged.
                            kv = vpercent;
                        }
                        else
                        {
                            // Both isLN branches compute the same result: plots 0–2 divide by √3
                            // and other plots use the plain formula.
                            if (isLN == true)
                            {
                                if (plotType == 0 || plotType == 1 || plotType == 2)
                                    kv = (float)(RatedKV * vpercent / (100.0 * (float)Math.Sqrt(3.0)));
                                else
                                    kv = vpercent * RatedkV / 100.0F;
                            }
                            else
                            {
                                if (plotType == 0 || plotType == 1 || plotType == 2)
                                    kv = (float)(RatedKV * vpercent / (100.0 * (float)Math.Sqrt(3.0)));
                                else
                                    kv = vpercent * RatedkV / 100.0F;
                            }
                        }

                        break;
                    }
                case PHASE_TYPE.B:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        else
                        {
                            if (plotType == 0 || plotType == 1 || plotType == 2)
                                kv = (float)(RatedKV * vpercent / (100.0 * (float)Math.Sqrt(3.0)));
                            else
                                kv = vpercent * RatedkV / 100.0F;

                        }

                        break;
                    }
                case PHASE_TYPE.C:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        else
                        {
                            if (plotType == 0 || plotType == 1 || plotType == 2)
                                kv = (float)(RatedKV * vpercent / (100.0 * (float)Math.Sqrt(3.0)));
                            else
                                kv = vpercent * RatedkV / 100.0F;

                        }

                        break;
                    }
                case PHASE_TYPE.AB:
                    {
                        // For AB only plots 0 and 1 divide by √3, whereas BC and CA below include
                        // plot 2; other plots convert only when isLN is false.
                        if (plotType == 0 || plotType == 1)
                        {
                            kv = (float)(RatedKV * vpercent / (100.0 * (float)Math.Sqrt(3.0)));
                        }
                        else if (isLN == false)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.BC:
                    {
                        if (plotType == 0 || plotType == 1 || plotType == 2)
                        {
                            kv = vpercent * RatedkV / 100.0F / (float)Math.Sqrt(3.0);
                        }
                        else if (isLN == false)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.CA:
                    {
                        if (plotType == 0 || plotType == 1 || plotType == 2)
                        {
                            kv = vpercent * RatedkV / 100.0F / (float)Math.Sqrt(3.0);
                        }
                        else if (isLN == false)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.W3A:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);

                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else
                        {
                            // Three-wire phase A for other devices converts only when isLN is
                            // true; otherwise 0 is returned.
                            if (isLN == true)
                            {
                                kv = vpercent * RatedkV / 100.0F;
                            }
                        }

                        break;
                    }
                case PHASE_TYPE.W3B:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.W3C:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.W3AB:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            // Three-wire pair on a Node or Bus takes half of the nominal-based
                            // value; for example, 0.24 kV nominal at 100% gives 0.12.
                            kv = (float)(this.NominalKV * vpercent / 100.0F / 2.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (plotType == 0 || plotType == 1)
                        {
                            // Plots 0 and 1 are halved whatever the isLN flag; for other plots,
                            // isLN true halves and false gives the full value.
                            kv = vpercent * RatedkV / 100.0F / 2.0F;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F / 2.0F;
                        }
                        else
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.W3BC:
                    {
                        // W3BC has no Node/Bus or Trip rule, so every device is halved when isLN
                        // is true and gets the full value otherwise.
                        if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F / (float)2.0;
                        }
                        else
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }
                        break;
                    }
                case PHASE_TYPE.W3CA:
                    {
                        if (devicetype == TractionDeviceType.Node || devicetype == TractionDeviceType.Bus)
                        {
                            kv = (float)(this.NominalKV * vpercent / 100.0F / 2.0F);
                        }
                        else if (devicetype == TractionDeviceType.Trip)
                        {
                            kv = vpercent;
                        }
                        else if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F / 2.0F;
                        }
                        else
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.W2LL:
                    {
                        // W2LL and W2L2 convert only when isLN is false, and W2L1 only when it is
                        // true; the other combination returns 0.
                        if (isLN == false)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.W2L1:
                    {
                        if (isLN == true)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
                case PHASE_TYPE.W2L2:
                    {
                        if (isLN == false)
                        {
                            kv = vpercent * RatedkV / 100.0F;
                        }

                        break;
                    }
            }
            return kv;
        }

        /// <summary>
        /// Returns a traction power value series with matching clock times. The value column and
        /// the time column, which is the mapping row's last entry and holds seconds, are read
        /// together row by row. The first row accepted is always kept, and after that only rows
        /// with a non-zero time are kept. The kept values are then converted according to the plot
        /// item type, and magnitudes below 0.0001 are set to 0.
        /// </summary>
        public Tuple<List<float>, List<DateTime>> MakeTractionPowerDataSet(int deviceTypeIndex, int plotTypeIndex)
        {
            if (outputReportData == null) return null;
            int plotIndex = (int)Constant.TractionPowerPlotTypeMapping[deviceTypeIndex][plotTypeIndex];
            string plotString = Constant.TractionPowerPlotType_string[deviceTypeIndex][plotTypeIndex];

            int[] temp = Constant.TractionPowerPlotTypeMapping[deviceTypeIndex];
            // The last entry of the mapping row names the time column shared by every plot of this
            // device type.
            int timeIndex = temp.Length - 1;
            if (timeIndex >= 0)
                timeIndex = temp[timeIndex];
            List<float> ss = DataCollection[plotIndex];
            List<float> ss2 = DataCollection[timeIndex];
            List<float> values = new List<float>();
            List<DateTime> times = new List<DateTime>();

            // The time stamps are built on today's date, so 3725 s plots as 01:02:05 today and
            // times past 86400 s run into the following days.
            DateTime now = DateTime.Now;
            int hack = 12;
            bool notZero = true;
            for (int i = ss2.Count, temp3 = 0; temp3 < i; temp3++)
            {
                // For device type index 11, rows whose column 12 holds -1 are skipped entirely.
                if (deviceTypeIndex == 11 &&
                DataCollection[hack][temp3] == -1F)
                    continue;

                // notZero is true only until the first row is accepted, so a row with time 0 is
                // kept only if it is that first accepted row.
                if (ss2[temp3] != 0.0F || notZero)
                {
                    // This fires only when earlier rows were skipped by the type-11 check: the row
                    // just before the first accepted row is then added as well, even if it was one
                    // of the skipped rows.
                    if (notZero && temp3 > 0)
                    {
                        values.Add(ss[temp3 - 1]);
                        TimeSpan ts1 = TimeSpan.FromSeconds(ss2[temp3 - 1]);
                        times.Add(new DateTime(now.Year, now.Month, now.Day, 0, 0, 0) + ts1);
                    }
                    notZero = false;
                    values.Add(ss[temp3]);
                    TimeSpan ts = TimeSpan.FromSeconds(ss2[temp3]);
                    times.Add(new DateTime(now.Year, now.Month, now.Day, 0, 0, 0) + ts);
                }

            }
            switch ((TRACTION_POWER_PLOT_ITEM_TYPE)deviceTypeIndex)
            {
                case TRACTION_POWER_PLOT_ITEM_TYPE.BUS:
                    {
                        // Bus plots 0–5 are converted with isLN false, and only when a rating is
                        // set; other bus plots and unrated buses keep the stored numbers.
                        if (plotTypeIndex >= 0 && plotTypeIndex <= (int)TractionPlotBus.Voltage_Phase_CA && RatedKV != 0)
                        {
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], false, plotTypeIndex);
                            }
                            break;
                        }
                        break;
                    }

                case TRACTION_POWER_PLOT_ITEM_TYPE.TRACK_NODES:
                    {
                        // Track nodes convert 0–2 as line-to-neutral and 3–5 as line-to-line;
                        // angle plots 6–8 stay as stored.
                        if (plotTypeIndex >= 0 && plotTypeIndex <= 2)
                        {
                            //relative voltage
                            if (RatedKV != 0)
                            {
                                for (int i = 0; i < values.Count; i++)
                                {
                                    values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], true, plotTypeIndex);
                                }
                            }
                        }
                        else if (plotTypeIndex >= 3 && plotTypeIndex <= 5)
                        {
                            //absolute voltage
                            if (RatedKV != 0)
                            {
                                for (int i = 0; i < values.Count; i++)
                                {
                                    values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], false, plotTypeIndex);
                                }
                            }
                        }
                        break;
                    }

                case TRACTION_POWER_PLOT_ITEM_TYPE.SYN_GENERATORS:
                case TRACTION_POWER_PLOT_ITEM_TYPE.UTILITY:
                case TRACTION_POWER_PLOT_ITEM_TYPE.LUMPED_LOAD:
                case TRACTION_POWER_PLOT_ITEM_TYPE.STATIC_LOAD:
                case TRACTION_POWER_PLOT_ITEM_TYPE.SYN_MOTORS:
                case TRACTION_POWER_PLOT_ITEM_TYPE.IND_MOTORS:
                    {
                        //relative voltage
                        if (plotTypeIndex >= 0 && plotTypeIndex <= 2)
                        {
                            // With RatedKV 0 the voltages stay in percent instead of being
                            // converted to 0 kV.
                            if (RatedKV != 0)
                            {
                                for (int i = 0; i < values.Count; i++)
                                {
                                    values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], false, plotTypeIndex);
                                }
                            }
                        }
                        //absolute voltage
                        else if (plotTypeIndex >= 6 && plotTypeIndex <= 8)
                        {
                            if (RatedKV != 0)
                            {
                                for (int i = 0; i < values.Count; i++)
                                {
                                    values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], false, plotTypeIndex);
                                }
                            }
                        }
                        //current from kA to A
                        else if (plotTypeIndex >= 18 && plotTypeIndex <= 20)
                        {
                            // kA becomes A, so 0.25 becomes 250.
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = values[i] * 1000;
                            }
                        }
                        break;
                    }

                case TRACTION_POWER_PLOT_ITEM_TYPE.BRANCHES:
                    {
                        //Convert current from kA to A
                        if (plotTypeIndex >= 9 && plotTypeIndex <= 11 || plotTypeIndex >= 22 && plotTypeIndex <= 25)
                        {
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = values[i] * 1000;
                            }
                        }

                        break;
                    }

                case TRACTION_POWER_PLOT_ITEM_TYPE.TRACK_SEGMENTS:
                    {
                        //Convert current from kA to A
                        if (plotTypeIndex >= 9 && plotTypeIndex <= 11 || plotTypeIndex >= 22 && plotTypeIndex <= 24)
                        {
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = values[i] * 1000;
                            }
                        }

                        break;
                    }
                case TRACTION_POWER_PLOT_ITEM_TYPE.TRIPS:
                    {
                        //relative voltage
                        if (plotTypeIndex >= 0 && plotTypeIndex <= 2 && RatedKV != 0)
                        {
                            // Within this branch the plot index is 0–2, so the flag is always
                            // false.
                            bool iaLN = plotTypeIndex < 3 ? false : true;
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = this.GetkvBypercent(PhaseType, (float)RatedKV, values[i], iaLN, plotTypeIndex);
                            }
                        }
                        else if (plotTypeIndex >= 20 && plotTypeIndex <= 22)
                        {
                            for (int i = 0; i < values.Count; i++)
                            {
                                values[i] = values[i] * 1000;
                            }
                        }
                        // Only the first five values of the distance plot are clamped, so a
                        // negative value later in the trip stays negative.
                        if (plotTypeIndex == (int)TractionPlotTrip.Location_Distance)
                        {
                            for (int i = values.Count > 5 ? 5 : values.Count, j = 0; j < i; j++)
                            {
                                if (values[j] < 0)
                                    values[j] = 0;

                            }
                        }

                        break;
                    }
            }
            // Values whose magnitude is below 0.0001 become exactly 0, so residues such as 3e-7 or
            // -2e-5 plot as zero.
            for (int i = 0, j = values.Count; i < j; ++i)
                if (Math.Abs(values[i]) < 0.0001)
                    values[i] = 0;
            // values and times were appended together, so they have the same length and pair up by
            // index.
            return new Tuple<List<float>, List<DateTime>>(values, times);
        }


        #endregion
    }
}
