/*
 * Compiles the registered C# model files in memory into one assembly and creates one model object
 * per file. Each object is given the scopes and block infos the translator stored, the constant
 * blocks marked in its source, and a lookup table path, and is then filed by ID into the
 * dictionary for its interface kind. All state is static and shared. Initialize resets the
 * settings, model collections and plot storage, loads the embedded block library and empties the
 * source list. AddSourceFile registers files, and CompileSourceFiles then builds and instantiates
 * them. The host can subscribe to WarningQuestionRequested to answer a large-plot warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using UdmEngineLib.MathRelated;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using UdmScriptEditor;
using UdmEngineLib.Interfaces;
using UdmEngineLib.Blocks;

namespace UdmEngineLib
{
    /// <summary>
    /// Every member is static, so collections filled by the translator stay in place across
    /// compiles; only the source list and the model collections are emptied by Initialize.
    /// </summary>
    public static class UdmEngine
    {
        /// <summary>
        /// Tuple contents: Item1 = ID, Item2 = filepath
        /// </summary>
        private static List<Tuple<int, string>> sourceFilesFullPaths = new List<Tuple<int, string>>();
        /// <summary>
        /// Set by CompileSourceFiles after a compile with no errors and read by
        /// InstantiateObjectsAndAddToExistingCollections; each such compile replaces it.
        /// </summary>
        private static Assembly compiledAssembly;

        #region Public collections

        /// <summary>
        /// Holds each instantiated model once, whatever its kind; instantiation compares SourceFile
        /// values against this list to skip a second model for a file already present.
        /// </summary>
        public static List<IUdmModel> AllUdmModels = new List<IUdmModel>();
        /// <summary>
        /// These typed dictionaries are keyed by the ID given to AddSourceFile; Dictionary.Add
        /// throws ArgumentException if two different files were registered with the same ID.
        /// </summary>
        public static Dictionary<int, IUdmExciter> Exciters = new Dictionary<int, IUdmExciter>();
        public static Dictionary<int, IUdmGovernor> Governors = new Dictionary<int, IUdmGovernor>();
        public static Dictionary<int, IUdmPss> Psss = new Dictionary<int, IUdmPss>();
        public static Dictionary<int, IUdmLoad> Loads = new Dictionary<int, IUdmLoad>();
        public static Dictionary<int, IUdmWtg> Wtgs = new Dictionary<int, IUdmWtg>();
        /// <summary>
        /// Keyed by class name, which is the file name without extension passed through
        /// ChangeToValidFileName; model setup and the filename overload of Initialize look scopes
        /// up by that key.
        /// </summary>
        public static Dictionary<string, List<Scope>> Scopes = new Dictionary<string, List<Scope>>();
        public static Dictionary<string, double> SharedGotoDict = new Dictionary<string, double>();
        /// <summary>
        /// Keyed by the fileName the translator passes, then by block number; CompileSourceFiles
        /// reads only the assembly lists of these blocks.
        /// </summary>
        public static Dictionary<string, Dictionary<int,ScriptBlock>> ScriptBlocks = new Dictionary<string, Dictionary<int,ScriptBlock>>();
        /// <summary>
        /// Read back in AddEngineBlockInfosToModel with the class name as key, so the translator
        /// has to pass that same name as fileName for the lookup to match.
        /// </summary>
        public static Dictionary<string, SortedDictionary<int,Tuple<string,string>>> BlockInfos  = new Dictionary<string, SortedDictionary<int, Tuple<string, string>>>();
        #endregion

        #region Events

        /// <summary>
        /// The default handler answers Yes, so with no subscriber a warning question never aborts a
        /// simulation.
        /// </summary>
        private static Func<string, DialogResult> dlgWarningQuestionRequested = (param0) => { return DialogResult.Yes; };
        public static event Func<string, DialogResult> WarningQuestionRequested
        {
            // Lock-free add: the loop retries until CompareExchange finds the field unchanged
            // since it was read, so two concurrent subscriptions cannot overwrite each other.
            add
            {
                Func<string, DialogResult> handler = dlgWarningQuestionRequested;
                Func<string, DialogResult> handler2;
                do
                {
                    handler2 = handler;
                    // Combine appends the new handler after the existing ones; invoking a
                    // multicast Func returns the result of the last handler, so the most recently
                    // added subscriber's answer is the one used.
                    Func<string, DialogResult> handler3 = (Func<string, DialogResult>)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<Func<string, DialogResult>>(ref dlgWarningQuestionRequested, handler3, handler2);
                } while (handler != handler2);
            }
            // Same retry loop as add; Remove takes out only the given delegate, so the default Yes
            // handler stays in the chain.
            remove
            {
                Func<string, DialogResult> handler = dlgWarningQuestionRequested;
                Func<string, DialogResult> handler2;
                do
                {
                    handler2 = handler;
                    Func<string, DialogResult> handler3 = (Func<string, DialogResult>)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<Func<string, DialogResult>>(ref dlgWarningQuestionRequested, handler3, handler2);
                } while (handler != handler2);
            }
        }
        private static DialogResult OnWarningQuestionRequested(string arg)
        {
            // The answer from the invocation list is returned unchanged to the caller.
            return dlgWarningQuestionRequested(arg);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Finds the scope associated with a specified model.
        /// </summary>
        /// <param name="className"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Scope FindScopeByName(string className, string name)
        {
            // Throws KeyNotFoundException when className has no scope list; SingleOrDefault
            // returns null when no scope has the name and throws InvalidOperationException if two
            // do.
            Scope scope = Scopes[className].SingleOrDefault(s => s.Name == name);
            return scope;          
        }
        /// <summary>
        /// Set the list of scopes for this newly created udmModel instance based on
        /// scopes that were previously created during the translation step.
        /// </summary>
        /// <param name="udmModel"></param>
        /// <param name="className"></param>
        private static void AddEngineScopesToModel(IUdmModel udmModel, string className)
        {
            // The model always gets a list, so it is empty rather than null when there are no
            // scopes.
            udmModel.Scopes = new List<Scope>();

            // This checks whether any class has scopes, not this className in particular; the
            // indexer below still needs the key to exist.
            if(Scopes.Any()) // last check
            {
                // The data start indices for this class are updated before the scopes are handed
                // to the model.
                Scope.UpdateDataStartIndices(className);
                // A new list with the same Scope entries, so adding or removing entries on the
                // model's list leaves the engine's list unchanged.
                udmModel.Scopes = new List<Scope>(Scopes[className]);
                udmModel.Scopes.ForEach(s => s.ParentModel = udmModel);                
            }

            // Do a custom check for overly-massive data plots (stack space run out).
            int totalDataPoints = udmModel.Scopes.Sum(s => s.SignalCount);
            // Example: with the default 20000 plot steps, 30 signals give 600000, which is not
            // above the limit; 31 signals give 620000 and trigger the question.
            int totalSimulationSteps = Settings.NumPlotSteps * totalDataPoints;

            if (totalSimulationSteps > 600000)
            {
                string msg = "The number of data points across all data plotters is too high, which may render UDM unstable.  It is recommended to either:\n\n1. reduce the simulation stop time\n2. increase the simulation time step\n3. increase the plot step\n4. or remove some data plotters.\n\nWould you like to continue anyway?";
                // Only an explicit No aborts; Yes or any other DialogResult lets the model be
                // built.
                if (OnWarningQuestionRequested(msg) == DialogResult.No) throw new InvalidOperationException("Simulation aborted: too many data points.");
            }

        }

        /// <summary>
        /// May be called by the translator to set a script block, which will then be added to the FMU during run time.
        /// </summary>
        public static void AddScriptBlockFromTranslator(string fileName, int blockNumber, string sourceCode, string assembliesAsString)
        {
            if (String.IsNullOrEmpty(sourceCode))
            {
                string friendlyName = Path.GetFileNameWithoutExtension(fileName);
                string msg2 = "One or more script blocks in " + friendlyName + " have null or invalid source code.";
                // The message box is shown before the throw, so the user sees the error even when
                // a caller catches the exception.
                MessageBox.Show(msg2, "UDM", MessageBoxButtons.OK, MessageBoxIcon.Error);

                throw new InvalidOperationException(msg2);
            }

            ScriptBlock block = new ScriptBlock(assembliesAsString, sourceCode);
            if (!ScriptBlocks.ContainsKey(fileName))
                ScriptBlocks.Add(fileName, new Dictionary<int, ScriptBlock>());
            // Dictionary.Add throws ArgumentException if the same block number is added twice for
            // one file.
            ScriptBlocks[fileName].Add(blockNumber, block);
        }

        private static void AddEngineScriptBlocksToModel(IUdmModel udmModel, string className)
        {
        }
        
        /// <summary>
        /// May be called by the translator set the block type text.  Can then be called by the SSAT/progam
        /// that uses this engine.
        /// </summary>
        public static void AddBlockInfoFromUdmTranslator(string fileName, int blockNumber, string blockType, string blockName)
        {
            if (!BlockInfos.ContainsKey(fileName))
                BlockInfos.Add(fileName, new SortedDictionary<int, Tuple<string,string>>());
            // Dictionary.Add throws on a repeated block number; the SortedDictionary keeps entries
            // ordered by block number, so models receive them in block order.
            BlockInfos[fileName].Add(blockNumber, new Tuple<string, string>(blockType, blockName));
        }

        /// <summary>
        /// Add the block info to the model that was created during run time.
        /// </summary>
        /// <param name="udmModel"></param>
        /// <param name="className"></param>
        private static void AddEngineBlockInfosToModel(IUdmModel udmModel, string className)
        {
            udmModel.BlockInfos = new SortedDictionary<int, Tuple<string, string>>();
            if (BlockInfos.Any())
            {
                // Copies the entries into a dictionary of the model's own, so later translator
                // additions do not reach an existing model.
                udmModel.BlockInfos = new SortedDictionary<int, Tuple<string, string>>(BlockInfos[className]);
           }
        }

        public static object Reflection_CallFunction(IUdmModel model, string methodName, object[] args)
        {
            Type t = model.GetType();
            // GetMethod finds only public methods by name and throws AmbiguousMatchException if
            // the name is overloaded.
            MethodInfo method = t.GetMethod(methodName);
            // A null args array is replaced by an empty one so parameterless methods can be called
            // without building an array.
            return method.Invoke(model, args ?? new object[] { });
        }

        public static void Reflection_SetGlobalDoubleVar(IUdmModel model, string fieldName, object value)
        {
            Type t = model.GetType();
            // Only public fields are found; FieldInfo.SetValue throws ArgumentException when value
            // cannot be assigned to the field's type.
            FieldInfo field = t.GetField(fieldName);
            field.SetValue(model, value);
        }

        public static double Reflection_GetGlobalDoubleVar(IUdmModel model, string fieldName)
        {
            Type t = model.GetType();
            FieldInfo field = t.GetField(fieldName);
            if (field != null)
                return Convert.ToDouble(field.GetValue(model));

            return 0.0;
        }



        /// <summary>
        /// Runs once per registered file after a compile, so every file becomes one configured
        /// model filed under its ID and kind.
        /// </summary>
        private static void InstantiateObjectsAndAddToExistingCollections()
        {
            int id;
            string fileFullPath;
            string className;
            IUdmModel udmModel;
            foreach (var source in sourceFilesFullPaths)
            {
                id = source.Item1;
                fileFullPath = source.Item2;
                className = Path.GetFileNameWithoutExtension(fileFullPath);
                // This class name is the key used below for the Scopes and BlockInfos lookups.
                className = className.ChangeToValidFileName();
                // Every file is instantiated through the same type name, so each model is a
                // separate object of one compiled class.
                udmModel = compiledAssembly.CreateInstance("UdmEngineLib.UserClass") as IUdmModel;

                if (udmModel == null) throw new InvalidOperationException("Could not instantiate UDM model.");

                // SourceFile has to be set here because the duplicate checks below compare
                // SourceFile values.
                udmModel.SourceFile = fileFullPath; // do not remove!
                udmModel.TypeID = id;
                // Constant blocks are read first because they need the model's runtime type for
                // its Set_ methods; the scope step can throw when the host answers No to the
                // data-point warning.
                AddConstBlocksFromSourceCode(udmModel, fileFullPath);
                AddEngineScopesToModel(udmModel, className);
                AddEngineScriptBlocksToModel(udmModel, className);
                AddEngineBlockInfosToModel(udmModel, className);
                SetLookupTablePath(udmModel, fileFullPath);


                #region Add the UDM model to the collection and only add if it doesn't already exist (multi-instance functionality only)

                #region exciters
                // The else-if chain means the first interface matched decides the kind, in the
                // order exciter, governor, Psss, load, Wtgs; a model matching none of them throws.
                if (udmModel is IUdmExciter)
                {
                    var exciter = (IUdmExciter)udmModel;
                    // A model whose SourceFile is already in AllUdmModels is left out without
                    // error.
                    if (AllUdmModels.All(u => u.SourceFile != exciter.SourceFile))
                    {
                        Exciters.Add(id, exciter);
                        AllUdmModels.Add(exciter);
                    }
                }

                #endregion

                #region governors
                else
                    if (udmModel is IUdmGovernor)
                {
                    var governor = (IUdmGovernor)udmModel;
                    if (AllUdmModels.All(u => u.SourceFile != governor.SourceFile))
                    {
                        Governors.Add(id, governor);
                        AllUdmModels.Add(governor);
                    }
                }
                #endregion

                #region pss
                else
                    if (udmModel is IUdmPss)
                {
                    var pss = (IUdmPss)udmModel;
                    if (AllUdmModels.All(u => u.SourceFile != pss.SourceFile))
                    {
                        Psss.Add(id, pss);
                        AllUdmModels.Add(pss);
                    }
                }
                #endregion

                #region load
                else
                    if (udmModel is IUdmLoad)
                {
                    var load = (IUdmLoad)udmModel;
                    if (AllUdmModels.All(u => u.SourceFile != load.SourceFile))
                    {
                        Loads.Add(id, load);
                        AllUdmModels.Add(load);
                    }
                }
                #endregion

                #region wtg
                else
                    if (udmModel is IUdmWtg)
                {
                    var wtg = (IUdmWtg)udmModel;
                    if (AllUdmModels.All(u => u.SourceFile != wtg.SourceFile))
                    {
                        Wtgs.Add(id, wtg);
                        AllUdmModels.Add(wtg);
                    }
                }
                #endregion
                else
                    throw new InvalidOperationException("Could not instantiate UDM model.");
                #endregion
            }
        }

        private static void SetLookupTablePath(IUdmModel udmModel, string sourceFile)
        {
            //Assumes that the source file ends with a period followed by an extension.  E.g., "C:\Models\mymodel.cs"
            int lastPeriodIndex = sourceFile.LastIndexOf(".");
            // Keeps everything up to and including the last period and appends "lk", so only the
            // extension is replaced.
            string lookupFilePath = sourceFile.Substring(0, lastPeriodIndex + 1) + "lk";
            udmModel.LookupTableFile = lookupFilePath;
        }
        
        public static void AddSourceFile(int ID, string fileFullPath)
        {
            // A missing file throws at registration rather than at compile time.
            if (!File.Exists(fileFullPath)) throw new FileNotFoundException("Could not find file", fileFullPath);
            // Paths are compared as exact strings, and a repeated path keeps the ID it was first
            // registered with.
            if (sourceFilesFullPaths.Any(t => t.Item2 == fileFullPath)) return; //don't add it twice
            sourceFilesFullPaths.Add(new Tuple<int, string>(ID, fileFullPath));
        }

        public static void ClearPreviousSourceFiles()
        {
            sourceFilesFullPaths.Clear();
        }

        public static void CompileSourceFiles()
        {
            if (sourceFilesFullPaths.Count == 0) throw new InvalidOperationException("No source files have been added to the UDM engine.");

            //Build the referenced assemblies string
            List<string> dynamicLibraryFullPaths = new List<string>();
            // Referenced assemblies are taken from the script blocks of every file in
            // ScriptBlocks.
            foreach (Dictionary<int, ScriptBlock> fileBlocks in ScriptBlocks.Values)
            {
                // Assembly lists come from the script blocks of every file in ScriptBlocks,
                // whether or not that file is registered for this compile.
                foreach (ScriptBlock block in fileBlocks.Values)
                {
                    if(block.AssemblyArray!=null)
                        dynamicLibraryFullPaths.AddRange(block.AssemblyArray);
                }
            }

            // The user assembly paths are merged with the framework assemblies into one reference
            // list for the compiler.
            List<string> referencedAssemblies = UdmScriptViewModel.GetCombinedNetAndUserAssemblies(dynamicLibraryFullPaths.ToArray());

            string pathToLoader = Assembly.GetExecutingAssembly().Location;
            if (!File.Exists(pathToLoader)) throw new FileNotFoundException(String.Format("Could not find {0}", pathToLoader));
            // This engine library is referenced as well, so the compiled models can use its
            // interfaces and types such as IUdmModel and Scope.
            referencedAssemblies.Add(pathToLoader);

            // Only files that still exist on disk are passed to the compiler.
            string[] sourcesFullPaths = sourceFilesFullPaths.Where(t => File.Exists(t.Item2)).Select(t => t.Item2).ToArray();

            CSharpCodeProvider csc = new CSharpCodeProvider();
            // The assembly is generated in memory, so no output file is written; debug information
            // is included.
            CompilerParameters compilerparams = new CompilerParameters() { GenerateInMemory = true, IncludeDebugInformation = true };
            compilerparams.ReferencedAssemblies.AddRange(referencedAssemblies.ToArray());
            // All registered files are compiled together into a single assembly.
            CompilerResults results = csc.CompileAssemblyFromFile(compilerparams, sourcesFullPaths);

            if (results.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CompilerError err in results.Errors)
                {
                    sb.AppendLine(err.ToString());
                }

                // The full error list goes to a temporary file and is opened in an editor only
                // while a debugger is attached; the thrown exception does not carry the errors.
                string tempFile5 = Path.GetTempFileName();
                File.WriteAllText(tempFile5, sb.ToString());
                if (Debugger.IsAttached) Process.Start("notepad++.exe", tempFile5);
                throw new InvalidOperationException("Could not compile model.");
            }

            compiledAssembly = results.CompiledAssembly;

            // Models are created only after a compile with no errors, from the assembly just
            // stored.
            InstantiateObjectsAndAddToExistingCollections();
        }

        /// <summary>
        /// Currently this method has a problem where if a variable block is used in multiple places, it will reset the default value of
        /// that block for the other instances of it.
        /// </summary>
        /// <param name="udmModel"></param>
        private static void AddConstBlocksFromSourceCode(IUdmModel udmModel, string sourceFile)
        {
            // The source is read again here because the constant block markers are found by text
            // search, not through reflection.
            if (!File.Exists(sourceFile)) throw new FileNotFoundException("Could not find source file to extract variable parameters.");
            string[] allLines = File.ReadAllLines(sourceFile);
            // Any line containing the marker is picked up, wherever on the line the marker
            // appears.
            var filtered = allLines.Where(s => s.Contains("// ConstantBlockWithVariableParameter"));

            udmModel.ConstantBlocks = new List<UdmConstBlockCs>();

            string signal, rhs;
            Type type;
            MethodInfo externalMethod;
            double defaultValue;
            UdmConstBlockCs newVariableBlock;

            foreach (string line in filtered)
            {
                // Example: for "    m.Gain1 = 2.5; // ConstantBlockWithVariableParameter",
                // splitting on periods and spaces gives "m", "Gain1", "=", "2", "5;", and so on,
                // so element 1 is "Gain1".
                signal = line.Split(new[] { '.', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                // Splitting the same line on '=' and ';' gives "    m.Gain1 ", " 2.5" and the
                // trailing comment, so element 1 trimmed is "2.5".
                rhs = line.Split(new[] { '=', ';' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                type = udmModel.GetType();
                externalMethod = type.GetMethod(String.Format("Set_{0}", signal));
                // Each marked signal needs a public Set_ method on the model, which becomes the
                // block's SetValue; without one the whole model setup fails.
                if (externalMethod == null) throw new InvalidOperationException(String.Format("Could not create action to change the following signal value during run time: {0}", signal));
                defaultValue = 0;
                // Current culture is tried first without thousands separators. Under a culture
                // with comma decimals, "2.5" then fails instead of being read as 25, and the
                // invariant parse gives 2.5. If both parses fail, TryParse leaves defaultValue at
                // 0.
                if (!Double.TryParse(rhs, System.Globalization.NumberStyles.Any & ~System.Globalization.NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture, out defaultValue))
                    Double.TryParse(rhs, NumberStyles.Any, CultureInfo.InvariantCulture, out defaultValue);
                newVariableBlock = new UdmConstBlockCs()
                {
                    SourceFile = sourceFile,
                    SignalName = signal,
                    DefaultValue = defaultValue,
                    SampleIntervalDt = 1,
                    SetValue = externalMethod,
                };
                // Every marked line adds one block, so a signal marked on two lines appears twice.
                udmModel.ConstantBlocks.Add(newVariableBlock);
            }
        }

        /// <summary>
        /// Return the linker time of the file, which is currently the last time at which the file was compiled.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static DateTime GetLinkerTime(Assembly assembly, TimeZoneInfo target = null)
        {
            // Reads the file at the assembly's Location, so the assembly has to exist on disk.
            string filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];

            // Only the first 2048 bytes are read, so the PE header has to start within that range.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            // Offset 60 in the DOS header holds the file offset of the PE signature.
            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);

            // The PE signature is followed by two-byte Machine and NumberOfSections fields, so
            // offset plus 8 is the four-byte TimeDateStamp, counted in seconds since 1970 UTC.
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);

            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            // With no target zone, the local time zone is used.
            var tz = target ?? TimeZoneInfo.Local;

            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }

        /// <summary>
        /// Sets default value for number of plot steps.
        /// </summary>
        /// <param name="tstop"></param>
        /// <param name="dt"></param>
        public static void Initialize(double tstop = 0, double dt = 0, int numPlotSteps = 20000)
        {
            // Enabled stays false while the settings and storage are rebuilt and is set to true
            // only at the end.
            Settings.Enabled = false;
            Settings.StopTime = tstop;
            Settings.StepSize = dt;
            Settings.NumPlotSteps = numPlotSteps;
            // The cast truncates; for example tstop 1 and dt 0.3 give 3.33, so 3 simulation steps.
            Settings.NumSimulationSteps = (int)(tstop / dt);
            Exciters.Clear();
            Governors.Clear();
            Psss.Clear();
            Loads.Clear();
            Wtgs.Clear();
            // Scopes, ScriptBlocks, BlockInfos and SharedGotoDict are not cleared here, so
            // translator output added beforehand is kept.
            AllUdmModels.Clear();
            //IMPORTANT: want to keep at end the plot storage arrays AFTER the assignment of the plotting steps from above.
            foreach (List<Scope> scopes in Scopes.Values)
            {
                foreach (var scope in scopes)
                {
                    // Storage is created for every class's scopes, using the NumPlotSteps set
                    // above.
                    scope.CreateDataStorage();
                }
            }


            var thisAssembly = Assembly.GetExecutingAssembly();
            // The block library is an embedded resource in this assembly, looked up by its
            // namespace-qualified name.
            using (Stream stream = thisAssembly.GetManifestResourceStream("UdmEngineLib.UdmEngineLibBlockScripts.cs"))
            using (StreamReader reader = new StreamReader(stream))
            {
                Settings.LibFileAsString = reader.ReadToEnd();
                // Splitting on both CR and LF with empty entries removed drops blank lines, so
                // array indices do not match line numbers in the library file;
                // FindCodeSnippetInBlockLibrary searches this array.
                Settings.LibFileData = Settings.LibFileAsString.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }

            // The source list is emptied so the next compile uses only files added after this
            // call.
            ClearPreviousSourceFiles();

            Settings.Enabled = true;
        }

        /// <summary>
        /// Same reset as the overload above, except that a non-empty filename limits storage
        /// creation to that class's scopes.
        /// </summary>
        public static void Initialize(double tstop, double dt, int numPlotSteps, string filename)
        {
            Settings.Enabled = false;
            Settings.StopTime = tstop;
            Settings.StepSize = dt;
            Settings.NumPlotSteps = numPlotSteps;
            Settings.NumSimulationSteps = (int)(tstop / dt);
            Exciters.Clear();
            Governors.Clear();
            Psss.Clear();
            Loads.Clear();
            Wtgs.Clear();
            AllUdmModels.Clear();
            //IMPORTANT: want to keep at end the plot storage arrays AFTER the assignment of the plotting steps from above.
            if (filename != null && filename != string.Empty)
            {
                // The name goes through ChangeToValidFileName to match the Scopes key;
                // KeyNotFoundException is thrown when that class has no scopes.
                foreach (var scope in Scopes[filename.ChangeToValidFileName()])
                {
                    scope.CreateDataStorage();
                }
            }
            else
            {
                foreach (List<Scope> scopes in Scopes.Values)
                {
                    foreach (var scope in scopes)
                    {
                        scope.CreateDataStorage();
                    }
                }
            }

            var thisAssembly = Assembly.GetExecutingAssembly();
            using (Stream stream = thisAssembly.GetManifestResourceStream("UdmEngineLib.UdmEngineLibBlockScripts.cs"))
            using (StreamReader reader = new StreamReader(stream))
            {
                Settings.LibFileAsString = reader.ReadToEnd();
                Settings.LibFileData = Settings.LibFileAsString.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }

            ClearPreviousSourceFiles();

            Settings.Enabled = true;
        }

        public static bool IsCsharpFile(string fileFullPath)
        {
            if (!File.Exists(fileFullPath)) throw new FileNotFoundException("File not found", fileFullPath);
            string fileText = File.ReadAllText(fileFullPath);
            // A plain substring test, so "namespace " anywhere in the text counts, including
            // inside comments or strings.
            return fileText.Contains("namespace ") ? true : false;
        }

        /// <summary>
        /// WARNING: The file assumes block code is inside of a namespacing starting at about 150 lines, and contained or not contained
        /// within a block on preceding lines will not be found if line number is not preserved (typically this file is properly formatted,
        /// so that is not a problem).
        /// </summary>
        /// <param name="methodSignatureIncludingBlanks"></param>
        /// <returns></returns>
        public static string[] FindCodeSnippetInBlockLibrary(string methodSignatureIncludingBlanks)
        {
            // Returns null when the library has not been loaded by Initialize yet.
            if (null == Settings.LibFileData) return null;
            // The match is on a whole line, exact and case-sensitive, including leading blanks,
            // since library lines are not trimmed.
            int index = Array.IndexOf(Settings.LibFileData, methodSignatureIncludingBlanks);
            if (index < 0) throw new InvalidOperationException("Could not find data in block library.");
            List<string> data = new List<string>();
            for (int i = index; i < Settings.LibFileData.Length; i++)
            {
                string str = Settings.LibFileData[i];
                data.Add(str);
                // The end marker line is included in the result; if no marker follows, the snippet
                // runs to the end of the library.
                if (str.Contains("// End Sub"))
                {
                    break;
                }
            }
            return data.ToArray();
        }

        public static int FindGrpIdFromFullPath(string fullPath)
        {
            string[] allLines = File.ReadAllLines(fullPath);
            // SingleOrDefault returns null for no match but throws InvalidOperationException if
            // more than one line contains the marker.
            string findGrp = allLines.SingleOrDefault(l => l.Contains("FindGrpIDHere"));
            if (findGrp == null) return -1; // templates have "FindGrpIDHere=-1;", so those would return -1, and not throw an exception
            string[] split = findGrp.Split(new[] { '=', ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Example: "    int FindGrpIDHere = 7;" splits into "    int FindGrpIDHere ", " 7" and
            // nothing more, and Convert.ToInt32 accepts the surrounding spaces, giving 7.
            return Convert.ToInt32(split[1]);
        }

        public static int FindVarGrpFromFullPath(string fullPath)
        {
            string[] allLines = File.ReadAllLines(fullPath);
            string findGrp = allLines.SingleOrDefault(l => l.Contains("FindVarGrpNumHere"));
            if (findGrp == null) return -1; // templates have "FindVarGrpNumHere=-1;", so those would return -1, and not throw an exception
            string[] split = findGrp.Split(new[] { '=', ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Parsed the same way as the group ID, taking the text between '=' and ';' as the
            // number.
            return Convert.ToInt32(split[1]);
        }

        public static void TestMathExpression(string mathExpression, int InputNumber = 1)
        {
            string mathTestString = mathExpression;
            // Indices are replaced from highest to lowest so longer names go first; with
            // InputNumber 12, "u11" becomes "1" before "u1" could turn it into "11".
            for (int i = InputNumber - 1; i > 0; i--) mathTestString = mathTestString.Replace("u" + i, "1");
            // Any "u" left after the numbered inputs is also replaced by 1.
            mathTestString = mathTestString.Replace("u", "1");
            MathStringConverter converter = new MathStringConverter();
            // The expression is rewritten into the C# math form before it is evaluated.
            mathTestString = converter.ConvertToCsharpMathString(mathTestString);
            MathEval1 eval = new MathEval1();
            try
            {
                // The result is discarded; the call only checks that the expression evaluates with
                // all inputs set to 1.
                double actual = eval.Evaluate(mathTestString);
            }
            catch (Exception)
            {
                // Any evaluation exception becomes an InvalidOperationException quoting the
                // expression as the user entered it.
                throw new InvalidOperationException("The function block with expression \"" + mathExpression + "\" cannot be evaluated.");
            }
        }

        public static List<string> GetUdmExamplesFilePaths_Exciters()
        {
            // Each call builds a new list, so a caller can change it without affecting later
            // calls.
            List<string> strs = new List<string>()
            {
              @"D:\Pecan2Rel\UDM\Exc\IEEE1.udm",
              @"D:\Pecan2Rel\UDM\Exc\IEEE1s.udm",
              @"D:\Pecan2Rel\UDM\Exc\IEEE2.udm",
              @"D:\Pecan2Rel\UDM\Exc\IEEEAC4.udm",
              @"D:\Pecan2Rel\UDM\Exc\IEEEAC5A.udm",
              @"D:\Pecan2Rel\UDM\Exc\IEEESR8f.udm",
              @"D:\Pecan2Rel\UDM\Exc\SEXS.udm"
            };
            return strs;
        }

        public static List<string> GetUdmExamplesFilePaths_Governors()
        {
            List<string> strs = new List<string>()
            {
                @"D:\Pecan2Rel\UDM\Gov\DEGOV1.udm",
                @"D:\Pecan2Rel\UDM\Gov\DT.udm",
                @"D:\Pecan2Rel\UDM\Gov\GAST.udm", 
                @"D:\Pecan2Rel\UDM\Gov\GOV2301FREQChg.udm",
                @"D:\Pecan2Rel\UDM\Gov\ST.udm", 
                @"D:\Pecan2Rel\UDM\Gov\TGOV1.udm",
                @"D:\Pecan2Rel\UDM\Gov\UG8.udm"
            };
            return strs;
        }

        public static List<string> GetUdmExamplesFilePaths_Psss()
        {
            List<string> strs = new List<string>()
            {
               @"D:\Pecan2Rel\UDM\PSS\IEEEPSS1A.udm", 
                @"D:\Pecan2Rel\UDM\PSS\RG3PSS.udm", 
                @"D:\Pecan2Rel\UDM\PSS\STAB2A.udm", 
                @"D:\Pecan2Rel\UDM\PSS\UDMPSS1.udm"
            };
            return strs;
        }

        public static List<string> GetUdmExamplesFilePaths_Loads()
        {
            List<string> strs = new List<string>()
            {
                 @"D:\Pecan2Rel\UDM\GENLOAD\Comprehensive.udm",
                 @"D:\Pecan2Rel\UDM\GENLOAD\Exponential.udm",
                 @"D:\Pecan2Rel\UDM\GENLOAD\Polynomial.udm"
            };
            return strs;
        }

        public static List<string> GetUdmExamplesFilePaths_Wtgs()
        {
            List<string> strs = new List<string>()
            {
                @"D:\Pecan2Rel\UDM\WTG\SampleWT4.udm"
            };
            return strs;
        }

        #endregion
    }
}
