/*
 * Turns generator records and nontransformer branch records into model components and attaches
 * each one to its buses through MakeConnections. A generator record becomes a lumped load when its
 * real power is negative, a utility when the bus lookup's third output is "0" and its real power
 * is zero, or a synchronous generator otherwise. A generator is enriched from matching sequence
 * and dynamics records when those inputs are loaded. A branch record becomes a switch when its
 * impedance is near zero; otherwise it becomes an impedance whose zero-sequence values may come
 * from sequence and mutual records, and whose line shunts turn into loads at its end buses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELTERIX;
using TalviRix;
using System.Xml.Linq;

namespace ObmeVio
{
    public partial class DataEx : System.Windows.Forms.Form
    {

        /// <summary>
        /// Reads generator records until GetDataArray returns null. It returns false as soon as a
        /// read reports a bad status, a utility cannot be created, or an exception is caught, and
        /// true otherwise. For each record it first collects the matching sequence and dynamics
        /// records, then chooses which kind of component to build.
        /// </summary>
        private bool FixedReadGeneratorData()
        {
            string[] dataArray, dataArrGenPos = null, dataArrGenNeg = null, dataArrGenZero = null, dataArrayDyr = null;
            // Resets the four line counters for the positive, negative, zero and dynamics inputs
            // before this section is read.
            m_LineNumPos = 0; m_LineNumNeg = 0; m_LineNumZero = 0; m_LineNumDyr = 0;
            double resistance, xd, xdp, MW, MVA;
            double VRBoose, PSWboose, PminGen, zr, zx, posR, posX, negR, negX, zeroR, zeroX, RT, XT;
            bool status = false;
            string dataline, seqline, nextdataline, dummy = "";
            SynchronousGenerator sg;
            string tempBus;
            string tempAry;
            double tempkV;
            List<double> tempLst;
            int genType;
            int _index;

            try
            {
                // The progress text and the log section type are set before the loop, so every log
                // entry written below is filed under the generator section.
                m_GU.ProgressMsg = "Processing Generator Data...";
                m_XmlLog.Type3P_ID = RDFSects29.Generator.ToString();

                // The status out-value is checked separately from the null test, so a failed read
                // stops the method even when an array came back.
                while ((dataArray = GetDataArray(FileNum.Positive, SetGenSecNum(), out status, out dataline, out nextdataline)) != null)
                {
                    if (!status)
                    {
                        return false;
                    }
                    // Sequence lookups run only when sequence data is loaded. Otherwise the three
                    // arrays stay null and the generator keeps only values from its main record. A
                    // miss sets the array back to null, so one generator's sequence data never
                    // carries over to the next.
                    if (m_DataLinesSeq != null)
                    {
                        // The sequence key is field 0 and field 1 of the generator record, with an
                        // empty middle key.
                        if (FindLine(dataArray[0], "", dataArray[1], FileNum.GenPos) >= 0)
                        {
                            dataArrGenPos = GetDataArray(FileNum.GenPos, 3, out status, out seqline, out nextdataline);
                        }
                        else
                        {
                            dataArrGenPos = null;
                        }
                        if (FindLine(dataArray[0], "", dataArray[1], FileNum.GenNeg) >= 0)
                        {
                            dataArrGenNeg = GetDataArray(FileNum.GenNeg, 3, out status, out seqline, out nextdataline);
                        }
                        else
                        {
                            dataArrGenNeg = null;
                        }
                        if (FindLine(dataArray[0], "", dataArray[1], FileNum.GenZero) >= 0)
                        {
                            dataArrGenZero = GetDataArray(FileNum.GenZero, 3, out status, out seqline, out nextdataline);
                        }
                        else
                        {
                            dataArrGenZero = null;
                        }
                    }
                    // The dynamics input is searched three times with the tags "Dyr", "Gov" and
                    // "Exc". Only the "Dyr" record is kept; the fields read for the other two tags
                    // are not used here.
                    if (m_DataLinesDyr != null)
                    {
                        if (FindLine(dataArray[0], "Dyr", dataArray[1], FileNum.GenDyr) >= 0)
                        {
                            dataArrayDyr = GetDataArray(FileNum.GenDyr, 3, out status, out seqline, out nextdataline);
                        }
                        else
                        {
                            dataArrayDyr = null;
                        }
                        if (FindLine(dataArray[0], "Gov", dataArray[1], FileNum.GenDyr) >= 0)
                        {
                            GetDataArray(FileNum.GenDyr, 3, out status, out seqline, out nextdataline);
                        }
                        if (FindLine(dataArray[0], "Exc", dataArray[1], FileNum.GenDyr) >= 0)
                        {
                            GetDataArray(FileNum.GenDyr, 3, out status, out seqline, out nextdataline);
                        }
                    }

                    // Field 2 is real power and defaults to 0 when it is missing. It is scaled by
                    // 1000, so "0.25" becomes 250.
                    if (dataArray.Length <= 2)
                    {
                        MW = 0.0;
                    }
                    else
                    {
                        MW = m_GU.CXmlDouble(dataArray[2]) * 1000.0; // pu -> kW
                    }

                    // A negative real power turns the record into a lumped load. No generator or
                    // utility is built for it.
                    if (MW < 0.0)
                    {
                        FixedCreateLumpLoadForGenerator(dataArray, dataline);
                    }
                    else
                    {
                        tempBus = string.Empty;
                        dummy = string.Empty;
                        tempkV = 0.0;
                        // For an empty record the two-output overload is used and dummy stays
                        // empty. The utility test below then fails and a generator is built.
                        if (dataArray.Length == 0)
                            tempBus = FixedFindBusProp(string.Empty, out tempkV);
                        else
                            tempBus = FixedFindBusProp(dataArray[0].Replace("'", ""), out tempkV, out dummy);

                        // A utility is built only when the bus lookup's third output is exactly
                        // "0" and real power is exactly zero. If the utility cannot be created,
                        // the whole section stops with false.
                        if (dummy.Equals("0") && MW == 0.0)
                        {
                            if (!FixedCreateUtility(tempBus, tempkV, 0, dataArray))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            sg = new SynchronousGenerator();
                            // The unique number is used both as IID and inside the ID. Two
                            // generators with the same field 1 therefore still get distinct IDs,
                            // such as Gen_42_1 and Gen_43_1. With one field or fewer, the ID is
                            // left unset, but ItemID is still assigned from it.
                            sg.IID = Convert.ToUInt32(m_GU.UniqueNum);
                            sg.CommentText = AddComment(dataline);
                            if (dataArray.Length > 1)
                            {
                                sg.ID = string.Format("Gen_{0}_{1}", sg.IID, dataArray[1].Replace("'", "").Trim());
                            }
                            m_XmlLog.ItemID = sg.ID;
                            sg.KV = tempkV.ToString();
                            // Field 14 equal to "1" means in service, and any other text means out
                            // of service. The bus check below can still force the generator out of
                            // service.
                            if (dataArray.Length > 14)
                            {
                                sg.InService = (dataArray[14].Equals("1") ? true : false).ToString();
                            }
                            // A bus whose property list has a second entry equal to 1.0 forces the
                            // generator out of service, whatever field 14 says.
                            if (m_BusProp.TryGetValue(tempBus, out tempLst))
                            {
                                if (tempLst.Count > 1 && tempLst[1] == 1.0)
                                {
                                    sg.InService = false.ToString();
                                }
                            }

                            // The generator type is parsed from the same bus-lookup string that
                            // decided the utility case above.
                            genType = m_GU.CInt(dummy);
                            sg.TypeOfGenerator = genType.ToString();

                            // Each missing field defaults to 0. Fields 3, 4, 5, 8, 16 and 17 are
                            // scaled by 1000, so "0.5" in field 4 gives 500. Fields 6, 9 and 10
                            // are scaled by 100.
                            if (dataArray.Length <= 3)
                            {
                                resistance = 0.0;
                            }
                            else
                            {
                                resistance = m_GU.CXmlDouble(dataArray[3]) * 1000.0;
                            }

                            if (dataArray.Length <= 4)
                            {
                                xd = 0.0;
                            }
                            else
                            {
                                xd = m_GU.CXmlDouble(dataArray[4]) * 1000.0;
                            }

                            if (dataArray.Length <= 5)
                            {
                                xdp = 0.0;
                            }
                            else
                            {
                                xdp = m_GU.CXmlDouble(dataArray[5]) * 1000.0;
                            }

                            if (dataArray.Length <= 6)
                            {
                                VRBoose = 0.0;
                            }
                            else
                            {
                                VRBoose = m_GU.CXmlDouble(dataArray[6]) * 100.0; // pu -> %
                            }

                            if (dataArray.Length <= 8)
                            {
                                MVA = 0.0;
                            }
                            else
                            {
                                MVA = m_GU.CXmlDouble(dataArray[8]) * 1000.0;
                            }

                            if (dataArray.Length <= 16)
                            {
                                PSWboose = 0.0;
                            }
                            else
                            {
                                PSWboose = m_GU.CXmlDouble(dataArray[16]) * 1000.0;
                            }

                            if (dataArray.Length <= 17)
                            {
                                PminGen = 0.0;
                            }
                            else
                            {
                                PminGen = m_GU.CXmlDouble(dataArray[17]) * 1000.0;
                            }

                            // Fields 9 and 10 are kept in percent. zx becomes XdDoublePrime, and
                            // X/R is set only for a positive zr: with zr = 0.3 and zx = 20, X/R is
                            // about 66.67.
                            if (dataArray.Length <= 9)
                            {
                                zr = 0.0;
                            }
                            else
                            {
                                zr = m_GU.CXmlDouble(dataArray[9]) * 100.0; // pu -> %
                            }

                            if (dataArray.Length <= 10)
                            {
                                zx = 0.0;
                            }
                            else
                            {
                                zx = m_GU.CXmlDouble(dataArray[10]) * 100.0; // pu -> %
                            }
                            sg.XdDoublePrime = m_GU.CXmlString(zx);
                            if (zr > 0.0)
                            {
                                sg.XOverR = m_GU.CXmlString(zx / zr);
                            }

                            // The value held in resistance (field 3) goes into ReactivePower.
                            // Field 4 fills both PeakMvar and MaxQ, and field 5 fills MinQ.
                            sg.RealPower = m_GU.CXmlString(MW);
                            sg.ReactivePower = m_GU.CXmlString(resistance);
                            sg.PeakMvar = sg.MaxQ = m_GU.CXmlString(xd);
                            sg.MinQ = m_GU.CXmlString(xdp);
                            sg.Pmin = m_GU.CXmlString(PminGen);
                            sg.MVA = m_GU.CXmlString(MVA);
                            sg.MW = m_GU.CXmlString(PSWboose);
                            // Both operands carry the same factor of 1000, so it cancels: field 16
                            // = 0.9 and field 8 = 1.0 give a power factor of 90.
                            sg.PowerFactor = m_GU.CXmlString(PSWboose / MVA * 100.0);
                            sg.Efficency = "100";
                            // A voltage of 0, which includes a missing field 6, is written as 100
                            // percent. A field 6 of "1.02" gives 102.
                            if (VRBoose == 0.0)
                            {
                                sg.VoltageMagnitude = "100";
                            }
                            else
                            {
                                sg.VoltageMagnitude = m_GU.CXmlString(VRBoose);
                            }

                            // The positive-sequence fields 2 and 3 are scaled by 100. posX
                            // replaces XdDoublePrime only when the main record gave zx = 0.
                            if (dataArrGenPos != null)
                            {
                                posR = m_GU.CXmlDouble(dataArrGenPos[2]) * 100;
                                posX = m_GU.CXmlDouble(dataArrGenPos[3]) * 100;
                                if (zx == 0.0 && posX != 0.0)
                                {
                                    sg.XdDoublePrime = m_GU.CXmlString(posX);
                                }

                                // With zr > 0, the test zx / zr == 0.0 holds only when zx is 0.
                                // This override therefore fires only when the main record had R
                                // but no X.
                                if (zr > 0.0 && zx / zr == 0.0 && posX != 0.0 && posR > 0.0)
                                {
                                    sg.XOverR = m_GU.CXmlString(posX / posR);
                                }
                            }

                            // When found, the negative-sequence record always sets X2, but sets
                            // XOverR2 only for a positive R. For example, negR = 1 and negX = 15
                            // give 15.
                            if (dataArrGenNeg != null)
                            {
                                negR = m_GU.CXmlDouble(dataArrGenNeg[2]) * 100;
                                negX = m_GU.CXmlDouble(dataArrGenNeg[3]) * 100;
                                sg.X2 = m_GU.CXmlString(negX);
                                if (negR > 0.0)
                                {
                                    sg.XOverR2 = m_GU.CXmlString(negX / negR);
                                }
                            }

                            // The zero-sequence record is handled the same way: X0 is set whenever
                            // the record exists, and XOverR0 only when zeroR is positive.
                            if (dataArrGenZero != null)
                            {
                                zeroR = m_GU.CXmlDouble(dataArrGenZero[2]) * 100;
                                zeroX = m_GU.CXmlDouble(dataArrGenZero[3]) * 100;
                                sg.X0 = m_GU.CXmlString(zeroX);
                                if (zeroR > 0.0)
                                {
                                    sg.XOverR0 = m_GU.CXmlString(zeroX / zeroR);
                                }
                            }

                            // The model name is compared with its surrounding quotes. Any model
                            // other than the two handled here leaves the machine fields unset. For
                            // GENROU, fields 3 to 8 are copied unscaled, and fields 9 to 14 are
                            // multiplied by 100.
                            if (dataArrayDyr != null)
                            {
                                if (dataArrayDyr[1] == "'GENROU'")
                                {
                                    sg.MachineType = "0";
                                    sg.RadioButtons = "2";
                                    sg.TPrimeD0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[3]));
                                    sg.TDoublePrimeD0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[4]));
                                    sg.TPrimeQ0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[5]));
                                    sg.TDoublePrimeQ0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[6]));
                                    sg.Inertia = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[7]));
                                    sg.Damping = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[8]));
                                    sg.Xd = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[9]) * 100);
                                    sg.Xq = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[10]) * 100);
                                    sg.XdPrime = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[11]) * 100);
                                    sg.XqPrime = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[12]) * 100);
                                    sg.XqDoublePrime = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[13]) * 100);
                                    // The last value can carry a trailing "/" glued to it. The
                                    // slash is removed before parsing, so "0.15/" becomes 15 after
                                    // scaling.
                                    _index = dataArrayDyr[14].Length;
                                    tempAry = dataArrayDyr[14].Substring(_index - 1, 1);
                                    if (tempAry == "/")
                                    {
                                        dataArrayDyr[14] = dataArrayDyr[14].Substring(0, _index - 1);
                                    }
                                    sg.X1 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[14]) * 100);
                                    // The two saturation values are read only when the array is
                                    // longer than 15 and field 15 is not a lone "/". Field 16 gets
                                    // the same trailing-slash strip before it is parsed.
                                    if (dataArrayDyr.Length > 15 && dataArrayDyr[15] != "/")
                                    {
                                        sg.S100 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[15]) * 100);
                                        _index = dataArrayDyr[16].Length;
                                        tempAry = dataArrayDyr[16].Substring(_index - 1, 1);
                                        if (tempAry == "/")
                                        {
                                            dataArrayDyr[16] = dataArrayDyr[16].Substring(0, _index - 1);
                                        }
                                        sg.S120 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[16]) * 100);
                                    }
                                }
                                else if (dataArrayDyr[1] == "'GENSAL'")
                                {
                                    sg.MachineType = "1";
                                    sg.RadioButtons = "2";
                                    sg.TPrimeD0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[3]));
                                    sg.TDoublePrimeD0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[4]));
                                    sg.TDoublePrimeQ0 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[5]));
                                    sg.Inertia = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[6]));
                                    sg.Damping = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[7]));
                                    sg.Xd = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[8]) * 100);
                                    sg.Xq = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[9]) * 100);
                                    sg.XdPrime = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[10]) * 100);
                                    sg.XqDoublePrime = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[11]) * 100);
                                    _index = dataArrayDyr[12].Length;
                                    tempAry = dataArrayDyr[12].Substring(_index - 1, 1);
                                    if (tempAry == "/")
                                    {
                                        dataArrayDyr[12] = dataArrayDyr[12].Substring(0, _index - 1);
                                    }
                                    sg.X1 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[12]) * 100);
                                    if (dataArrayDyr.Length > 13 && dataArrayDyr[13] != "/")
                                    {
                                        sg.S100 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[13]) * 100);
                                        _index = dataArrayDyr[14].Length;
                                        tempAry = dataArrayDyr[14].Substring(_index - 1, 1);
                                        if (tempAry == "/")
                                        {
                                            dataArrayDyr[14] = dataArrayDyr[14].Substring(0, _index - 1);
                                        }
                                        sg.S120 = m_GU.CXmlString(m_GU.CXmlDouble(dataArrayDyr[14]) * 100);
                                    }
                                }

                            }
                            // Fields 11 and 12 are converted to percent but are not stored on the
                            // generator. They are only logged, and only when either one is
                            // positive, for example "RT =  0.5% XT = 8%".
                            if (dataArray.Length <= 11)
                            {
                                RT = 0.0;
                            }
                            else
                            {
                                RT = m_GU.CXmlDouble(dataArray[11]) * 100; // pu -> %
                            }

                            if (dataArray.Length <= 12)
                            {
                                XT = 0.0;
                            }
                            else
                            {
                                XT = m_GU.CXmlDouble(dataArray[12]) * 100; // pu -> %
                            }

                            if (RT > 0.0 || XT > 0.0)
                            {
                                m_XmlLog.AddItemNode(m_3PMsgs[10].Name, "Description", string.Format("RT =  {0}% XT = {1}%", RT, XT));
                            }
                            // The generator is added to the list first and then connected to its
                            // single bus by ID and IID.
                            pde.Components.SyncGenList.Add(sg);
                            MakeConnections(new List<string>(new string[] { tempBus }), sg.ID, sg.IID, "SYNGEN");
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // On any exception the error is shown, logged under message index 4, and the
                // method returns false.
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadGeneratorData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds a load for a generator record with negative real power. The signs of fields 2 and
        /// 3 are flipped so that the load draws the power the record injected. Exceptions are shown
        /// and logged but not rethrown, so the generator loop goes on to the next record.
        /// </summary>
        private void FixedCreateLumpLoadForGenerator(string[] dataArray, string dataline)
        {
            try
            {
                double PLoad, QLoad, S, pf, Ipu, kV;
                LumpedLoad ll = new LumpedLoad();
                ll.IID = Convert.ToUInt32(m_GU.UniqueNum);
                ll.CommentText = AddComment(dataline);
                // The ID uses the same Gen_ prefix as a synchronous generator, so log entries and
                // connections still point back to the generator record.
                if (dataArray.Length > 1)
                {
                    ll.ID = string.Format("Gen_{0}_{1}", ll.IID, dataArray[1].Replace("'", "").Trim());
                }
                m_XmlLog.ItemID = ll.ID;
                // Logs the raw text of field 2 under message index 11, so each generator turned
                // into a load leaves a trace.
                if (dataArray.Length <= 2)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[11].Name, "Description", string.Format("Real Power value = 0"));
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[11].Name, "Description", string.Format("Real Power value = {0}", dataArray[2]));
                }

                string tempBus = string.Empty;
                double tempkV = 0;

                // Unlike the generator path, field 0 is passed to the bus lookup with its quotes
                // left in place.
                if (dataArray.Length > 0)
                {
                    tempBus = FixedFindBusProp(dataArray[0], out tempkV);
                }
                ll.KV = m_GU.CXmlString(tempkV);
                if (dataArray.Length > 14)
                {
                    ll.InService = (dataArray[14].Equals("1") ? true : false).ToString();
                }
                if (dataArray.Length <= 2)
                {
                    PLoad = 0;
                }
                else
                {
                    // Field 2 = "-0.3" gives PLoad = 300, and field 3 = "-0.4" gives QLoad = 400.
                    PLoad = m_GU.CXmlDouble(dataArray[2]) * 1000 * -1; // pu -> kW
                }

                if (dataArray.Length <= 3)
                {
                    QLoad = 0;
                }
                else
                {
                    QLoad = m_GU.CXmlDouble(dataArray[3]) * 1000 * -1;
                }

                // With P = 300 and Q = 400, S is 500 and pf is 300 / 500 × 100 = 60.
                S = Math.Sqrt(PLoad * PLoad + QLoad * QLoad);
                pf = PLoad / S * 100;
                // The power factor turns negative when QLoad is negative, which happens when field
                // 3 was positive. A field 3 of "0.4" gives -60.
                if (QLoad < 0.0)
                {
                    pf = -1.0 * pf;
                }
                kV = Convert.ToDouble(tempkV);
                // Current is S / (√3 × kV). For 500 at 13.8 kV that is about 20.9.
                Ipu = S / (Math.Sqrt(3) * kV);
                ll.MVA = m_GU.CXmlString(S);
                ll.PF = m_GU.CXmlString(pf);
                ll.IFL = m_GU.CXmlString(Ipu);
                ll.MTLoadPercent = "100";

                pde.Components.LumpedLoadList.Add(ll);
                MakeConnections(new List<string>(new string[] { tempBus }), ll.ID, ll.IID, "LUMPEDLOAD");

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateLumpLoadForGenerator", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
            }
        }

        /// <summary>
        /// Builds a utility source on the given bus. The ID, service status and voltage come from
        /// fields 1, 14 and 6 of the generator record. Returns false after showing and logging any
        /// exception.
        /// </summary>
        private bool FixedCreateUtility(string tempBus, double skV, int GenType, string[] dataArray)
        {
            double usrVmag=0;
            Utility ut = new Utility();
            try
            {
                // The unique number is both the IID and part of the ID, giving an ID such as
                // Utility_42_1.
                ut.IID = Convert.ToUInt32(m_GU.UniqueNum);
                if (dataArray.Length > 1)
                {
                    ut.ID = string.Format("Utility_{0}_{1}", ut.IID, dataArray[1].Replace("'", "").Trim());
                }
                m_XmlLog.ItemID = ut.ID;
                ut.KV = skV.ToString();
                if (dataArray.Length > 14)
                {
                    ut.InService = (dataArray[14].Equals("1") ? true : false).ToString();
                }
                ut.TypeOfUtility = GenType.ToString();

                // Field 6 is scaled to percent, and a missing or zero value becomes 100. This
                // matches the generator's voltage rule.
                if (dataArray.Length <= 6)
                {
                    usrVmag = 0;
                }
                else
                {
                    usrVmag = m_GU.CXmlDouble(dataArray[6]) * 100;  // pu -> %
                }

                if (usrVmag == 0)
                {
                    ut.VoltageMagnitude = "100";
                }
                else
                {
                    ut.VoltageMagnitude = m_GU.CXmlString(usrVmag);
                }

                pde.Components.UtilityList.Add(ut);
                MakeConnections(new List<string>(new string[] { tempBus }), ut.ID, ut.IID, "UTIL");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadGeneratorData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads branch records until GetDataArray returns null, and stops with false on a bad read
        /// status or an exception. Each record becomes a switch or an impedance. An impedance can
        /// take its zero sequence from sequence data plus mutual couplings, and its line shunts
        /// become loads at the from and to buses.
        /// </summary>
        private bool FixedReadNontransformerBranchData()
        {
            // dataArrayZ is reset on every record while sequence data is loaded. dataArrayM is
            // reread for each branch.
            string[] dataArray, dataArrayZ = null, dataArrayM = null;
            float resistance, xd, xdp, multiplier;
            bool status;
            string dataline, seqline, nextdataline;

            m_LineNumZero = 0;
            try
            {
                m_GU.ProgressMsg = "Processing Nontransformer Branch Data...";
                m_XmlLog.Type3P_ID = RDFSects29.NontransformerBranch.ToString();

                Impedance imp;
                // The section number is computed once and used for the main read, the
                // zero-sequence read and the first mutual read.
                int _sectionNumBranch = SetBranchSecNum();
                while ((dataArray = GetDataArray(FileNum.Positive, _sectionNumBranch, out status, out dataline, out nextdataline)) != null)
                {
                    if (m_LineNum == 2876)
                    {
                        Console.Write("2876");
                    }
                    if (!status)
                    {
                        return false;
                    }
                    if (m_DataLinesSeq != null)
                    {
                        // The zero-sequence lookup keys on fields 0, 1 and 2 of the branch record.
                        if (FindLine(dataArray[0], dataArray[1], dataArray[2], FileNum.BranchZero) >= 0)
                        {
                            dataArrayZ = GetDataArray(FileNum.BranchZero, _sectionNumBranch, out status, out seqline, out nextdataline);

                        }
                        else
                        {
                            dataArrayZ = null;
                        }
                        // When a zero-sequence record is found, its first three fields are copied
                        // into m_FrmBus, m_ToBus and m_Branch, and m_TheEnd is set to -1.
                        if(dataArrayZ != null)
                        {
                            m_FrmBus = dataArrayZ[0];
                            m_ToBus = dataArrayZ[1];
                            m_Branch = dataArrayZ[2];
                            m_TheEnd = -1;
                        }
                        // One mutual record is read for each branch before any zero-sequence
                        // values are applied. It is then consumed by the loop further down.
                        dataArrayM = GetDataArray(FileNum.BranchM,_sectionNumBranch, out status, out seqline, out nextdataline);
                        // A mismatch is logged only when the zero-sequence from-bus equals neither
                        // the raw from-bus nor the raw to-bus with leading '-' signs removed. The
                        // log shows the raw line at m_LineNum - 1 and the zero-sequence line at
                        // m_LineNumZero.
                        var tmpSubStr = dataArray[1].TrimStart('-');
                        if (dataArrayZ != null && dataArrayZ[0] != dataArray[0] && dataArrayZ[0] != tmpSubStr.ToString())
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "RAW/SEQ data mismatch error", string.Format("RAW Data at line {0}: {1}", (m_LineNum - 1), m_DataLines[m_LineNum - 1]), string.Format("SEQ Data={0}", m_BranchZero[m_LineNumZero]));
                        }
                    }
                    // Fields 3, 4 and 5 are per-unit values scaled to percent, so "0.01" becomes
                    // 1.
                    if (dataArray.Length <= 3)
                    {
                        resistance = 0.0f;
                    }
                    else
                    {
                        resistance = m_GU.CXmlSingle(dataArray[3]) * 100; // pu -> %
                    }

                    if (dataArray.Length <= 4)
                    {
                        xd = 0.0f;
                    }
                    else
                    {
                        xd = m_GU.CXmlSingle(dataArray[4]) * 100; // pu -> %
                    }

                    if (dataArray.Length <= 5)
                    {
                        xdp = 0.0f;
                    }
                    else
                    {
                        xdp = m_GU.CXmlSingle(dataArray[5]) * 100; // pu -> %
                    }

                    // A branch becomes a switch only when R is exactly 0 and the absolute X is
                    // below m_THRSHZ expressed in percent. For example, m_THRSHZ = 0.0001 gives a
                    // limit of 0.01.
                    if (resistance == 0.0F && Math.Abs(xd) < m_THRSHZ * 100)
                    {
                        FixedCreateSwitchForBranch(dataArray, dataline);
                    }
                    else
                    {
                        // A zero resistance on a branch that is not a switch is replaced by 0.0001
                        // percent before the impedance is built.
                        if (resistance == 0.0f)
                        {
                            resistance = 0.0001f;
                        }
                        imp = new Impedance();
                        imp.IID = Convert.ToUInt32(m_GU.UniqueNum);
                        imp.CommentText = AddComment(dataline);
                        // The ID takes the text of field 2 with quotes removed. A record with
                        // fewer than two fields gets the IID alone.
                        if (dataArray.Length < 2)
                        {
                            imp.ID = string.Format("Branch_{0}", imp.IID);
                        }
                        else
                        {
                            imp.ID = string.Format("Branch_{0}_{1}", imp.IID, dataArray[2].Replace("'", "").Trim());
                        }
                        m_XmlLog.ItemID = imp.ID;
                        double tempkV;

                        tempkV = 0.0;
                        // Each bus lookup also returns that bus's kV. The from-bus kV becomes
                        // KVbase, and the to-bus kV is used only for a load at the to end.
                        if (dataArray.Length <= 0)
                        {
                            imp.FromBus = FixedFindBusProp(string.Empty, out tempkV);
                        }
                        else
                        {
                            imp.FromBus = FixedFindBusProp(dataArray[0], out tempkV);
                        }

                        double tempkV2;
                        tempkV2 = 0.0;
                        if (dataArray.Length <= 1)
                        {
                            imp.ToBus = FixedFindBusProp(string.Empty, out tempkV2);
                        }
                        else
                        {
                            imp.ToBus = FixedFindBusProp(dataArray[1], out tempkV2);
                        }

                        // Field 13 equal to "1" marks the branch in service, and any other value
                        // marks it out.
                        if (dataArray.Length > 13)
                        {
                            imp.InService = (dataArray[13].Equals("1") ? true : false).ToString();
                        }
                        imp.KVbase = tempkV.ToString();
                        // The values are per unit on m_SBASE. The positive-sequence values are
                        // copied into the zero sequence, so a branch without sequence data ends up
                        // with equal sequences.
                        imp.MVAbase = m_GU.CXmlString(m_SBASE);
                        imp.UnitSystem = ((int)ImpedanceZUnit.PER_UNIT_Z).ToString("d");
                        imp.RPos = imp.RZero = m_GU.CXmlString(resistance);
                        imp.XPos = imp.XZero = m_GU.CXmlString(xd);
                        imp.YPos = imp.YZero = m_GU.CXmlString(xdp);
                        // A negative resistance is logged under message index 12 but is still
                        // written to the impedance.
                        if (resistance < 0.0f)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[12].Name, "Description", string.Format("R = {0} and X = {1}", resistance, xd));
                        }
                        // With a matching zero-sequence record, its fields 3, 4 and 5 in percent
                        // replace R, X and Y. Mutual contributions are then added to R and X.
                        if (dataArrayZ != null)
                        {
                            resistance = m_GU.CXmlSingle(dataArrayZ[3]) * 100;
                            xd = m_GU.CXmlSingle(dataArrayZ[4]) * 100;
                            xdp = m_GU.CXmlSingle(dataArrayZ[5]) * 100;
                            // This loop consumes mutual records until the read returns null. A
                            // record whose first triple matches this branch adds fields 6 and 7
                            // times (field 9 − field 8). A record whose second triple matches uses
                            // (field 11 − field 10) instead. For example, field 8 = 0, field 9 =
                            // 0.5 and field 6 = 0.02 add 2 × 0.5 = 1 to R.
                            while (dataArrayM != null)
                            {
                                if (dataArrayM[0] == dataArrayZ[0] && dataArrayM[1] == dataArrayZ[1] && dataArrayM[2] == dataArrayZ[2])
                                {
                                    multiplier = (m_GU.CXmlSingle(dataArrayM[9]) - m_GU.CXmlSingle(dataArrayM[8])); // aggregation multiplied each m section
                                    resistance = resistance + (m_GU.CXmlSingle(dataArrayM[6]) * 100) * multiplier;
                                    xd = xd + (m_GU.CXmlSingle(dataArrayM[7]) * 100) * multiplier;
                                }
                                if (dataArrayM[3] == dataArrayZ[0] && dataArrayM[4] == dataArrayZ[1] && dataArrayM[5] == dataArrayZ[2])
                                {
                                    multiplier = (m_GU.CXmlSingle(dataArrayM[11]) - m_GU.CXmlSingle(dataArrayM[10])); // aggregation multipled each m section
                                    resistance = resistance + (m_GU.CXmlSingle(dataArrayM[6]) * 100) * multiplier;
                                    xd = xd + (m_GU.CXmlSingle(dataArrayM[7]) * 100) * multiplier;
                                }
                                // Every mutual read after the first uses 4 as its section
                                // argument, not the branch section number.
                                dataArrayM = GetDataArray(FileNum.BranchM,4, out status, out seqline, out nextdataline);
                            }
                            // Only the zero-sequence values are overwritten; the positive-sequence
                            // values keep the raw record's numbers.
                            imp.RZero = m_GU.CXmlString(resistance);
                            imp.XZero = m_GU.CXmlString(xd);
                            imp.YZero = m_GU.CXmlString(xdp);
                        }
                        // This check runs after any zero-sequence update. When sequence data
                        // matched, it therefore tests the zero-sequence reactance.
                        if (xd < 0.0f)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[28].Name, "Description", string.Format("R = {0} and X = {1}", resistance, xd));
                        }
                        imp.Model = "1";
                        // Fields 9 and 10 are the from-end shunt and fields 11 and 12 the to-end
                        // shunt. They are read without scaling.
                        double shuntG, shuntB, shuntG1, shuntB1;
                        if (dataArray.Length <= 9)
                        {
                            shuntG = 0.0;
                        }
                        else
                        {
                            shuntG = m_GU.CDouble(dataArray[9]);
                        }

                        if (dataArray.Length <= 10)
                        {
                            shuntB = 0.0;
                        }
                        else
                        {
                            shuntB = m_GU.CDouble(dataArray[10]);
                        }

                        if (dataArray.Length <= 11)
                        {
                            shuntG1 = 0.0;
                        }
                        else
                        {
                            shuntG1 = m_GU.CDouble(dataArray[11]);
                        }

                        if (dataArray.Length <= 12)
                        {
                            shuntB1 = 0.0;
                        }
                        else
                        {
                            shuntB1 = m_GU.CDouble(dataArray[12]);
                        }
                        // InService holds text produced by bool.ToString, so comparing it
                        // case-insensitively with "True" recovers the flag that the shunt loads
                        // inherit.
                        bool _status = imp.InService.Equals("True", StringComparison.OrdinalIgnoreCase) ? true : false;
                        // Each end with any nonzero G or B gets a load. A nonnegative G gives a
                        // static load and a negative G gives a lumped load. The raw field strings
                        // are passed on, and each helper parses them itself.
                        if (shuntG != 0.0 || shuntB != 0.0)
                        {
                            if (shuntG >= 0)
                            {
                                FixedCreateStLoadForBranchShuntAdmittance(dataArray[9], dataArray[10], tempkV, imp.FromBus, _status, dataline);
                            }
                            else
                            {
                                FixedCreateLumpLoadForBranchShuntAdmittance(dataArray[9], dataArray[10], tempkV, imp.FromBus, _status, dataline);
                            }
                        }
                        if (shuntG1 != 0.0 || shuntB1 != 0.0)
                        {
                            if (shuntG1 >= 0)
                            {
                                FixedCreateStLoadForBranchShuntAdmittance(dataArray[11], dataArray[12], tempkV2, imp.ToBus, _status, dataline);
                            }
                            else
                            {
                                FixedCreateLumpLoadForBranchShuntAdmittance(dataArray[11], dataArray[12], tempkV2, imp.ToBus, _status, dataline);
                            }
                        }
            
                        // The impedance is added after its shunt loads and is connected to both
                        // its from bus and its to bus.
                        pde.Components.ImpedanceList.Add(imp);
                        MakeConnections(new List<string>(new string[] { imp.FromBus, imp.ToBus }), imp.ID, imp.IID, "IMPEDANCE");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadNontransformerBranchData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Models a branch shunt with negative conductance as a lumped load on busID, using S =
        /// √(G² + B²) in per unit. For example, G = -0.03 and B = 0.04 give S = 0.05 and pf = 60.
        /// Exceptions are shown and logged but not rethrown.
        /// </summary>
        private void FixedCreateLumpLoadForBranchShuntAdmittance(string sGI, string sBI, double skV, string busID, bool status, string dataline)
        {
            try
            {
                double GI = m_GU.CXmlDouble(sGI);
                double BI = m_GU.CXmlDouble(sBI);
                double kV = skV;
                double PLoad, Ipu, pf, S;

                LumpedLoad ll = new LumpedLoad();
                ll.IID = Convert.ToUInt32(m_GU.UniqueNum);
                ll.ID = string.Format("LumpedLoad_{0}", ll.IID);
                ll.InService = status.ToString();
                ll.KV = skV.ToString();
                ll.CommentText = AddComment(dataline);
                S = Math.Sqrt(GI * GI + BI * BI);
                // cos(atan(x)) is never negative, so the sign of the power factor comes only from
                // BI.
                pf = Math.Cos(Math.Atan(BI / GI)) * 100;
                if (BI < 0)
                {
                    pf = pf * -1;
                }
                // PLoad holds apparent power: S in per unit times m_SBASE times 1000. With S =
                // 0.05 and m_SBASE = 100 it is 5000, which is stored in the MVA field.
                PLoad = S * m_SBASE * 1000;

                Ipu = PLoad / (Math.Sqrt(3) * kV);
                // These values are written with plain ToString, not CXmlString.
                ll.MVA = PLoad.ToString();
                ll.IFL = Ipu.ToString();
                ll.PF = pf.ToString();
                ll.MTLoadPercent = "0";
                ll.LoadPercent0 = "-100";
                ll.LoadPercent1 = "-100";

                pde.Components.LumpedLoadList.Add(ll);
                MakeConnections(new List<string>(new string[] { busID }), ll.ID, ll.IID, "LUMPEDLOAD");

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateStLoadForBranchShuntAdmittance", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "Description", ex.Message);
            }
        }

        /// <summary>
        /// Models a branch shunt with nonnegative conductance as a static load on busID. B is
        /// negated first, so a raw B of -0.04 becomes 0.04. Exceptions are shown and logged but not
        /// rethrown.
        /// </summary>
        private void FixedCreateStLoadForBranchShuntAdmittance(string sGI, string sBI, double skV, string busID, bool status, string dataline)
        {

            try
            {
                double GI = m_GU.CXmlDouble(sGI);
                double BI = (-1) * m_GU.CXmlDouble(sBI);
                double kV = skV;
                double PLoad, Ipu, pf, S, QLoad, KWLoad;
                // A shunt with both G and B equal to zero returns without creating any component.
                if (GI == 0 && BI == 0)
                {
                    return;
                }

                StaticLoad sl = new StaticLoad();
                sl.IID = Convert.ToUInt32(m_GU.UniqueNum);
                sl.ID = string.Format("StLoad_{0}", sl.IID);
                sl.InService = status.ToString();
                sl.KV = skV.ToString();
                sl.CommentText = AddComment(dataline);
                S = Math.Sqrt(GI * GI + BI * BI);
                // A zero G gives a power factor of 0; any positive G uses cos(atan(B / G)). For
                // example, G = 0.03 and B = 0.04 give 60.
                if (GI > 0)
                {
                    pf = Math.Cos(Math.Atan(BI / GI)) * 100;
                }
                else
                {
                    pf = 0.0;
                }


                PLoad = S * m_SBASE  * 1000;
                // KWLoad is computed before the sign flip, so kW stays nonnegative while pf
                // carries the sign. With PLoad = 5000 and pf = 60, that gives 3000.
                KWLoad = PLoad * pf / 100;
                if (BI < 0)
                {
                    pf = -1 * pf;
                }
                Ipu = PLoad / (Math.Sqrt(3) * kV);
                // kvar uses the negated B, so a raw B of -0.04 with m_SBASE = 100 gives 4000.
                QLoad = BI * m_SBASE * 1000;
                sl.KVA = m_GU.CXmlString(PLoad);
                sl.PF = m_GU.CXmlString(pf);
                sl.Amps = m_GU.CXmlString(Ipu);
                sl.KW = m_GU.CXmlString(KWLoad);
                sl.Kvar = m_GU.CXmlString(QLoad);
                // The rating is flagged as VA units. The duty and percent-load fields are then set
                // to fixed values.
                sl.KVAButton = ((int)LoadVAUnits.VA).ToString("d");
                sl.ContDF = "100";
                sl.PercentLoad0 = "100";
                sl.PercentLoad1 = "100";
                sl.InterDF = "50";

                pde.Components.StaticLoadList.Add(sl);
                MakeConnections(new List<string>(new string[] { busID }), sl.ID, sl.IID, "STLOAD");

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateStLoadForBranchShuntAdmittance", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "Description", ex.Message);
            }

        }

    }
}
