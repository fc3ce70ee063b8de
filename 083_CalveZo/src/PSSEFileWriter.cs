/*
 * Writes a power-system model held in a PDE out as text files for one PSSE version: the network
 * file at the given path, plus sequence and dynamics files and a text log whose names differ only
 * in extension. The constructor builds one PSSEConnection and hands it, with the model and
 * version, to every record builder, including the generator, branch and transformer builders it
 * keeps for reuse across CreatePSSE, CreateSEQ and CreateDYR. Each Create method writes
 * builder-produced lines in a fixed section order and closes every section with a zero terminator
 * line. WriteLog copies the connection's log into the logger at call time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalviRix;

namespace CalveZo
{
    class PSSEFileWriter
    {
        private PDE pde;
        private string fileName;
        /// <summary>
        /// Only 30 and 32 produce files; any other value makes every Create method return 1 without
        /// touching the disk.
        /// </summary>
        private int psseVersion;
        /// <summary>
        /// A single instance is shared by every builder this writer creates, and its Log is what
        /// WriteLog writes out.
        /// </summary>
        private PSSEConnection psseConnection;
        private PSSELogger logger;
        /// <summary>
        /// These three are kept as fields rather than built per call because the generator builder
        /// feeds the raw, seq and dyr files, and the branch and transformer builders feed both the
        /// raw and seq files.
        /// </summary>
        private CreateDYR generators;
        private PSSENontransformerBranchSeq branches;
        private PSSETransformerImpedanceSeq transformers;

        /// <summary>
        /// No files are opened here. The version is fixed for the writer's lifetime, since the
        /// field is assigned only in this constructor and has no setter.
        /// </summary>
        public PSSEFileWriter(PDE pde, string fileName, int psseVersion)
        {
            this.psseVersion = psseVersion;
            this.pde = pde;
            this.fileName = fileName;
            psseConnection = new PSSEConnection(this.pde);
            // For a fileName of case.raw the log goes to case.txt; the seq and dyr files later
            // follow the same rule with their own extensions.
            logger = new PSSELogger(Path.ChangeExtension(fileName, "txt"));
            generators = new CreateDYR(pde, psseVersion, psseConnection);
            branches = new PSSENontransformerBranchSeq(pde, psseVersion, psseConnection);
            transformers = new PSSETransformerImpedanceSeq(pde, psseVersion, psseConnection);
        }

        ~PSSEFileWriter()
        {
            pde = null;
            psseConnection = null;
        }

        /// <summary>
        /// Create PSSE raw file from PDE
        /// <returns>0 on success and 1 for an unsupported PSSE version</returns>
        /// </summary>
        public int CreatePSSE()
        {
            // Writes the network file to fileName, replacing any existing file. Versions 32 and 30
            // write the same kinds of records but in different section orders, and any other
            // version, for example 33, returns 1 and creates no file. Builders for bus, load,
            // shunt, DC and switched-shunt records are made fresh on each call, while generator,
            // branch and transformer lines come from the shared fields.
            if (psseVersion == 32)
            {
                // File.Create truncates or creates the file with a 1024-byte buffer, and the using
                // block disposes the stream when the block ends.
                using (FileStream fs = File.Create(fileName, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    var res = new List<string>();


                    /* Case Identification Data */
                    PSSECaseIdentification Cid = new PSSECaseIdentification(pde, psseVersion);
                    // Two empty lines follow the case identification output, so if CaseID returns
                    // a single line, bus records begin after a three-line header.
                    w.WriteLine(Cid.CaseID());
                    w.WriteLine("");
                    w.WriteLine("");

                    //Bus data
                    PSSEBusRaw busRaw = new PSSEBusRaw(pde, psseVersion, psseConnection);
                    res = busRaw.PSSEBusList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    // Each section is closed by a record starting with 0, whose text after the
                    // slash names the section just finished and the one that follows.
                    w.WriteLine("0 / END OF BUS DATA, BEGIN LOAD DATA");

                    //LOAD DATA
                    PSSELoadRaw loadRaw = new PSSELoadRaw(pde, psseVersion, psseConnection);
                    res = loadRaw.PSSELoadList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF LOAD DATA, BEGIN FIXED SHUNT DATA");

                    //FIXED SHUNT DATA
                    PSSEFixedBusShuntRaw busShuntrRaw = new PSSEFixedBusShuntRaw(pde, psseVersion, psseConnection);
                    res = busShuntrRaw.PSSEFixedBusShuntList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF FIXED SHUNT DATA, BEGIN GENERATOR DATA");

                    //GENERATOR DATA
                    res = generators.PSSEGeneratorList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF GENERATOR DATA, BEGIN BRANCH DATA");

                    //BRANCH DATA
                    res = branches.PSSENontransformerBranchList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF BRANCH DATA, BEGIN TRANSFORMER DATA");

                    //TRANSFORMER DATA
                    res = transformers.PSSETransformerList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF TRANSFORMER DATA, BEGIN AREA DATA");

                    //No AREA DATA in PDE
                    w.WriteLine("0 / END OF AREA DATA, BEGIN TWO-TERMINAL DC DATA");

                    //DC TRANSMISSION LINES
                    PSSETwoTerminalDCTransmissionLineRaw TDCTLRaw = new PSSETwoTerminalDCTransmissionLineRaw(pde, psseVersion, psseConnection);
                    res = TDCTLRaw.PSSETwoTerminalDCTransmissionLineList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    // The VSC DC through FACTS device sections are written empty, one terminator
                    // each, which places switched shunts after FACTS data in version 32.
                    w.WriteLine("0 / END OF TWO-TERMINAL DC DATA, BEGIN VSC DC LINE DATA");
                    w.WriteLine("0 / END OF VSC DC LINE DATA, BEGIN IMPEDANCE CORRECTION DATA");
                    w.WriteLine("0 / END OF IMPEDANCE CORRECTION DATA, BEGIN MULTI-TERMINAL DC DATA");
                    w.WriteLine("0 / END OF MULTI-TERMINAL DC DATA, BEGIN MULTI-SECTION LINE DATA");
                    w.WriteLine("0 / END OF MULTI-SECTION LINE DATA, BEGIN ZONE DATA");
                    w.WriteLine("0 / END OF ZONE DATA, BEGIN INTER-AREA TRANSFER DATA");
                    w.WriteLine("0 / END OF INTER-AREA TRANSFER DATA, BEGIN OWNER DATA");
                    w.WriteLine("0 / END OF OWNER DATA, BEGIN FACTS DEVICE DATA");
                    w.WriteLine("0 / END OF FACTS DEVICE DATA, BEGIN SWITCHED SHUNT DATA");

                    //SWITCHED SHUNT DATA
                    PSSESwitchedShuntRaw SWSH = new PSSESwitchedShuntRaw(pde, psseVersion, psseConnection);
                    res = SWSH.PSSESwitchedShuntList();
                    foreach (String s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF SWITCHED SHUNT DATA, BEGIN GNE DATA");

                    //No GNE Data in PDE
                    w.WriteLine("0 / END OF GNE DATA");

                    //WRITE END OF FILE
                    w.Write("Q");
                    // The Q ends the version 32 file without a trailing line break; the version 30
                    // file has no such line.
                    w.Flush();
                    w.Close();
                }
                // Returns 0 once the stream is closed. Write failures surface as exceptions, not
                // as a nonzero code.
                return 0;
            }
            else if (psseVersion == 30)
            {
                // In the version 30 layout there is no fixed shunt section, switched shunts come
                // directly after the VSC DC terminator, and the file ends at the FACTS terminator
                // with no GNE section and no Q line.
                using (FileStream fs = File.Create(fileName, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    var res = new List<string>();


                    /* Case Identification Data */
                    PSSECaseIdentification Cid = new PSSECaseIdentification(pde, psseVersion);
                    w.WriteLine(Cid.CaseID());
                    w.WriteLine("");
                    w.WriteLine("");

                    //Bus data
                    PSSEBusRaw busRaw = new PSSEBusRaw(pde, psseVersion, psseConnection);
                    res = busRaw.PSSEBusList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF BUS DATA, BEGIN LOAD DATA");

                    //LOAD DATA
                    PSSELoadRaw loadRaw = new PSSELoadRaw(pde, psseVersion, psseConnection);
                    res = loadRaw.PSSELoadList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    // Loads are followed directly by generators here, because version 30 has no
                    // fixed shunt section.
                    w.WriteLine("0 / END OF LOAD DATA, BEGIN GENERATOR DATA");

                    //GENERATOR DATA
                    res = generators.PSSEGeneratorList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF GENERATOR DATA, BEGIN BRANCH DATA");

                    //BRANCH DATA
                    res = branches.PSSENontransformerBranchList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF BRANCH DATA, BEGIN TRANSFORMER DATA");


                    //TRANSFORMER DATA
                    res = transformers.PSSETransformerList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF TRANSFORMER DATA, BEGIN AREA DATA");

                    //No AREA DATA in PDE
                    w.WriteLine("0 / END OF AREA DATA, BEGIN TWO-TERMINAL DC DATA");

                    //DC TRANSMISSION LINES
                    PSSETwoTerminalDCTransmissionLineRaw TDCTLRaw = new PSSETwoTerminalDCTransmissionLineRaw(pde, psseVersion, psseConnection);
                    res = TDCTLRaw.PSSETwoTerminalDCTransmissionLineList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF TWO-TERMINAL DC DATA, BEGIN VSC DC LINE DATA");
                    w.WriteLine("0 / END OF VSC DC LINE DATA, BEGIN SWITCHED SHUNT DATA");

                    //SWITCHED SHUNT DATA
                    PSSESwitchedShuntRaw SWSH = new PSSESwitchedShuntRaw(pde, psseVersion, psseConnection);
                    res = SWSH.PSSESwitchedShuntList();
                    foreach(String s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0 / END OF SWITCHED SHUNT DATA, BEGIN IMPEDANCE CORRECTION DATA");
                    w.WriteLine("0 / END OF IMPEDANCE CORRECTION DATA, BEGIN MULTI-TERMINAL DC DATA");
                    w.WriteLine("0 / END OF MULTI-TERMINAL DC DATA, BEGIN MULTI-SECTION LINE DATA");
                    w.WriteLine("0 / END OF MULTI-SECTION LINE DATA, BEGIN ZONE DATA");
                    w.WriteLine("0 / END OF ZONE DATA, BEGIN INTER-AREA TRANSFER DATA");
                    w.WriteLine("0 / END OF INTER-AREA TRANSFER DATA, BEGIN OWNER DATA");
                    w.WriteLine("0 / END OF OWNER DATA, BEGIN FACTS DEVICE DATA");
                    w.WriteLine("0 / END OF FACTS DEVICE DATA");

                    w.Flush();
                    w.Close();
                }
                return 0;
            }
            else
            {
                // Any version other than 30 or 32, such as 31, ends here with no file created.
                return 1;
            }
        }

        /// <summary>
        /// Create PSSE seq file from PDE
        /// <returns>0 on success and 1 for an unsupported PSSE version</returns>
        /// </summary>
        public int CreateSEQ()
        {
            // For case.raw this gives case.seq, which is overwritten if present. Only the
            // generator, branch and transformer builders contribute records; every other sequence
            // section is written as a bare terminator.
            String SEQFilename = Path.ChangeExtension(fileName, "seq");
            if (psseVersion == 32)
            {
                using (FileStream fs = File.Create(SEQFilename, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    var res = new List<string>();                               //Store data

                    // The opening line holds only a zero, with the version tag after the slash.
                    w.WriteLine("0           / PSSE-32");                       //Comment
                                                                                //Positive Seq Generator Data
                    res = generators.getPositiveSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF POSITIVE SEQ. MACHINE IMPEDANCE DATA, BEGIN NEGATIVE SEQ. MACHINE DATA");

                    //Negative Seq Generator Data
                    res = generators.getNegativeSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF NEGATIVE SEQ. MACHINE IMPEDANCE DATA, BEGIN ZERO SEQ. MACHINE DATA");

                    //Zero Seq Generator Data
                    res = generators.getZeroSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. MACHINE IMPEDANCE DATA, BEGIN NEGATIVE SEQ. SHUNT DATA");

                    // The negative and zero sequence shunt sections have no builder and are
                    // written empty.
                    w.WriteLine("0  / END OF NEGATIVE SEQ. SHUNT DATA, BEGIN ZERO SEQ. SHUNT DATA");

                    w.WriteLine("0  / END OF ZERO SEQ. SHUNT DATA, BEGIN ZERO SEQ. NON-TRANSFORMER BRANCH DATA");

                    //NON-TRANSFORMER BRANCH DATA
                    res = branches.PSSENontransformerBranchListSeq();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. NON-TRANSFORMER BRANCH DATA, BEGIN ZERO SEQ. MUTUAL DATA");

                    //ZERO SEQ MUTUAL DATA
                    w.WriteLine("0  / END OF ZERO SEQ. MUTUAL DATA, BEGIN ZERO SEQ. TRANSFORMER DATA");

                    //ZERO SEQ TRANSFORMER DATA
                    res = transformers.PSSETransformerListSeq();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. TRANSFORMER DATA, BEGIN ZERO SEQ. SWITCHED SHUNT DATA");

                    //ZERO SEQ SWITCHED SHUNT DATA
                    w.WriteLine("0  / END OF ZERO SEQ. SWITCHED SHUNT DATA, BEING ZERO SEQ. FIXED SHUNT DATA");

                    //ZERO SEQ FIXED SHUNT DATA
                    w.WriteLine("0  / END OF ZERO SEQ. FIXED SHUNT DATA");

                    //Done with SEQ.SEQW file
                    w.Flush();
                    // By this point version 32 has also closed the zero sequence fixed shunt
                    // section, which the version 30 path never writes.
                    w.Close();
                }

                return 0;
            }
            else if (psseVersion == 30)
            {
                // Identical to the version 32 sequence layout apart from the header tag and the
                // missing fixed shunt section at the end.
                using (FileStream fs = File.Create(SEQFilename, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    var res = new List<string>();                               //Store data

                    w.WriteLine("0           / PSSE-30");                       //Comment
                                                                                //Positive Seq Generator Data
                    res = generators.getPositiveSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF POSITIVE SEQ. MACHINE IMPEDANCE DATA, BEGIN NEGATIVE SEQ. MACHINE DATA");

                    //Negative Seq Generator Data
                    res = generators.getNegativeSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF NEGATIVE SEQ. MACHINE IMPEDANCE DATA, BEGIN ZERO SEQ. MACHINE DATA");

                    //Zero Seq Generator Data
                    res = generators.getZeroSequenceGeneratorImpedanceList();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. MACHINE IMPEDANCE DATA, BEGIN NEGATIVE SEQ. SHUNT DATA");

                    w.WriteLine("0  / END OF NEGATIVE SEQ. SHUNT DATA, BEGIN ZERO SEQ. SHUNT DATA");

                    w.WriteLine("0  / END OF ZERO SEQ. SHUNT DATA, BEGIN ZERO SEQ. NON-TRANSFORMER BRANCH DATA");

                    //NON-TRANSFORMER BRANCH DATA
                    res = branches.PSSENontransformerBranchListSeq();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. NON-TRANSFORMER BRANCH DATA, BEGIN ZERO SEQ. MUTUAL DATA");

                    //ZERO SEQ MUTUAL DATA
                    w.WriteLine("0  / END OF ZERO SEQ. MUTUAL DATA, BEGIN ZERO SEQ. TRANSFORMER DATA");

                    //ZERO SEQ TRANSFORMER DATA
                    res = transformers.PSSETransformerListSeq();
                    foreach (string s in res)
                    {
                        w.WriteLine(s);
                    }
                    w.WriteLine("0  / END OF ZERO SEQ. TRANSFORMER DATA, BEGIN ZERO SEQ. SWITCHED SHUNT DATA");

                    //ZERO SEQ SWITCHED SHUNT DATA
                    w.WriteLine("0  / END OF ZERO SEQ. SWITCHED SHUNT DATA");

                    //Done with SEQ.SEQW file
                    w.Flush();
                    w.Close();
                }

                return 0;
            }
            else
            {
                // Unsupported versions return 1 without creating the seq file.
                return 1;
            }
        }

        /// <summary>
        /// Create PSSE dyr file from PDE
        /// <returns>0 on success and 1 for an unsupported PSSE version</returns>
        /// </summary>
        public int CreateDYR()
        {
            // Gives case.dyr for case.raw. Both supported versions write the same content from
            // GenerateDYR, with no section terminators, so the version check only decides whether
            // a file is written at all.
            string DYRFilename = Path.ChangeExtension(fileName, "dyr");
            if (psseVersion == 32)
            {
                using (FileStream fs = File.Create(DYRFilename, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    // GenerateDYR runs on the shared generator builder, the same object that
                    // supplies generator lines to the raw and seq files.
                    List<string> dyrList = generators.GenerateDYR();
                    foreach(string s in dyrList)
                    {
                        w.WriteLine(s);
                    }
                    // Close flushes the writer's buffer into the stream and closes it, so no
                    // separate Flush is needed here.
                    w.Close();
                }
                return 0;
            }
            else if (psseVersion == 30)
            {
                using (FileStream fs = File.Create(DYRFilename, 1024))
                {
                    StreamWriter w = new StreamWriter(fs);
                    List<string> dyrList = generators.GenerateDYR();
                    foreach (string s in dyrList)
                    {
                        w.WriteLine(s);
                    }
                    w.Close();
                }
                return 0;
            }
            else
            {
                // Other versions return 1 and leave any existing dyr file untouched, since
                // File.Create is never reached.
                return 1;
            }
        }

        /// <summary>
        /// Write the log file
        /// <returns>Always true</returns>
        /// </summary>
        public bool WriteLog()
        {
            // Log is read at call time, so anything the connection records after this call is not
            // in the written file.
            logger.Message = psseConnection.Log;
            logger.Write();
            return true;
        }
    }
}
