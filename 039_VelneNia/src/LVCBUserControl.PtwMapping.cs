/*
 * Translates a source breaker record (PTWLVCB) into the trip-device fields of a target record
 * (ETapLVCB), and drives this control's settings grid and selection controls. The thermal-magnetic
 * and motor-circuit-protector paths work in order: manufacturer, then model, then ID. Each step is
 * checked against option lists returned by the TripDev* methods, and the outcome is graded through
 * DeviceMapped. The solid-state path picks an ID first, then a rating plug from the options for
 * that ID. Whenever no option equals the source rating, the numerically nearest option is used.
 * When the grid selection changes, the handler lists the selected function's settings and, if a
 * stored mapping matches, loads it into the selection controls, parent value first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        #region Mapping  

        /// <summary>
        /// Fills the thermal-magnetic trip fields of etaplvcbtemp from ptwlvcbtemp and returns the
        /// record, which may be the one returned by SetTripDevThermalMagnetic. If the source
        /// manufacturer is not a key of the SKM-to-ETAP thermal-magnetic dictionary, nothing is
        /// changed. If it is a key but its mapped name is not an offered manufacturer, the record
        /// becomes NotMapped.
        /// </summary>
        public ETapLVCB SetThermalMegneticValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            #region Trip Device - Type-Thermal-Magnetic

            StringCollection trpMfrColThermalMag = TripDevTMMfr();
            //Trip Device Manufacturer
            if (DataExHelper.SKMToETAPTMMfrExcel_Dict.ContainsKey(ptwlvcbtemp.PtwMfr))
            {
                // The mapped manufacturer name must appear in the offered thermal-magnetic
                // manufacturer list before any field is written.
                if (TripDevTMMfr().Contains(DataExHelper.SKMToETAPTMMfrExcel_Dict[ptwlvcbtemp.PtwMfr]))
                {
                    // PartiallyMapped is set as soon as the manufacturer matches; a later step can
                    // change it.
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    etaplvcbtemp.TripMfr = DataExHelper.SKMToETAPTMMfrExcel_Dict[ptwlvcbtemp.PtwMfr];
                    TripDevTMModel(etaplvcbtemp.TripMfr);
                    string concatmodeldesc;
                    // The lookup key joins model and description with '*', for example model "ABC"
                    // and description "100A" give "ABC*100A".
                    string modelstrtemp = string.Format(ptwlvcbtemp.PtwModel + "*" + ptwlvcbtemp.PtwDevDesc);

                    // IsTMModelContainsKey resolves the model/description pair to the target model
                    // name in concatmodeldesc. When it returns false, only the manufacturer stays
                    // set.
                    if (IsTMModelContainsKey(ptwlvcbtemp.PtwModel, modelstrtemp, out concatmodeldesc))
                    {
                        // The resolved model is accepted only if the chosen manufacturer offers
                        // it.
                        if (TripDevTMModel(etaplvcbtemp.TripMfr).Contains(concatmodeldesc))
                        {
                            etaplvcbtemp.TripModel = concatmodeldesc;
                            StringCollection trpIdColThermalMag = TripDevTMID(etaplvcbtemp.TripModel);
                            bool isSucess = true;
                            // isSucess is false if any offered ID is not a plain number. In that
                            // case no ID is chosen on this path and the thermal-magnetic settings
                            // are not applied.
                            List<float> tripIDList = StringCollectionToFloatList(trpIdColThermalMag, out isSucess);
                            if (isSucess)
                            {
                                float fFrameRating = -1;
                                float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                                // An unparsable frame rating is read as 0, so it can only match an
                                // ID of 0 exactly. Otherwise it falls to the nearest-value branch.
                                if (tripIDList.Contains(fFrameRating))
                                {
                                    // TripID is written from the float's formatting, not the
                                    // catalog text. For example, an offered "100.0" is stored as
                                    // "100".
                                    etaplvcbtemp.TripID = fFrameRating.ToString();
                                }
                                else if (tripIDList.Count > 0)
                                {
                                    // Nearest ID by absolute difference. For IDs 100, 125 and 150
                                    // and frame "130", the distances are 30, 5 and 20, giving 125.
                                    // OrderBy is stable, so on a tie the ID listed first wins:
                                    // frame "125" with IDs 100 and 150 gives 100.
                                    float closest = tripIDList.Select(n => new { n, distance = Math.Abs(n - fFrameRating) })
                                                              .OrderBy(p => p.distance)
                                                              .First().n;
                                    etaplvcbtemp.TripID = closest.ToString();
                                }
                                // Trip function and the further thermal-magnetic settings are
                                // applied only when an ID is present. The returned record replaces
                                // the local one.
                                if (etaplvcbtemp.TripID != null)
                                {
                                    etaplvcbtemp.TripFunction = ptwlvcbtemp.PtwFunction;
                                    etaplvcbtemp = SetTripDevThermalMagnetic(etaplvcbtemp, ptwlvcbtemp);
                                }
                            }
                        }
                        else
                        {
                            etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        }
                    }
                }
                else
                {
                    // The manufacturer key exists but its target name is not offered for
                    // thermal-magnetic devices.
                    etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
                }
            }

            #endregion
            // The same record is returned on every path, changed or not.
            return etaplvcbtemp;
        }

        /// <summary>
        /// Fills the motor-circuit-protector trip fields in the same manufacturer, model, ID order
        /// as the thermal-magnetic path. The failure grades differ: an unknown source manufacturer
        /// gives NotMapped, and a mapped name that is not offered gives PartiallyMapped.
        /// </summary>
        public ETapLVCB SetMCPValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            #region Trip Device - Type-Motor Circuit Protector

            StringCollection trpMfrColMCP = TripDevMCPMfr();
            //Trip Device Manufacturer
            if (DataExHelper.SKMToETAPMCPMfrExcel_Dict.ContainsKey(ptwlvcbtemp.PtwMfr))
            {
                // The manufacturer is accepted only if the mapped name appears in the offered
                // motor-circuit-protector manufacturers.
                if (TripDevMCPMfr().Contains(DataExHelper.SKMToETAPMCPMfrExcel_Dict[ptwlvcbtemp.PtwMfr]))
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    etaplvcbtemp.TripMfr = DataExHelper.SKMToETAPMCPMfrExcel_Dict[ptwlvcbtemp.PtwMfr];
                    TripDevMCPModel(etaplvcbtemp.TripMfr);
                    string concatmodeldesc;
                    string modelstrtemp = string.Format(ptwlvcbtemp.PtwModel + "*" + ptwlvcbtemp.PtwDevDesc);
                    if (IsMCPModelContainsKey(ptwlvcbtemp.PtwModel, modelstrtemp, out concatmodeldesc))
                    {
                        if (TripDevMCPModel(etaplvcbtemp.TripMfr).Contains(concatmodeldesc))
                        {
                            etaplvcbtemp.TripModel = concatmodeldesc;
                            StringCollection trpIdColMCP = TripDevMCPID(etaplvcbtemp.TripModel);
                            bool isSucess = true;
                            List<float> tripIDList = StringCollectionToFloatList(trpIdColMCP, out isSucess);
                            // The ID list is used only when every offered ID is a plain number and
                            // at least one exists. There is no separate exact-match branch,
                            // because an exact match has distance 0 and sorts first.
                            if (isSucess && tripIDList.Count > 0)
                            {
                                float fFrameRating = -1;
                                // An unparsable frame rating becomes 0 through TryParse, so the
                                // smallest ID lies closest. For example, IDs 15, 30 and 50 give 15.
                                float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                                // Example: IDs 15, 30 and 50 with frame "28" give distances 13, 2
                                // and 22, so 30 is chosen.
                                float closest = tripIDList.Select(n => new { n, distance = Math.Abs(n - fFrameRating) })
                                              .OrderBy(p => p.distance)
                                              .First().n;
                                etaplvcbtemp.TripID = closest.ToString();
                            }
                            // With no ID chosen, the trip function and further protector settings
                            // are left unset.
                            if (etaplvcbtemp.TripID != null)
                            {
                                etaplvcbtemp.TripFunction = ptwlvcbtemp.PtwFunction;
                                etaplvcbtemp = SetTripDevMotorCircuitProtector(etaplvcbtemp, ptwlvcbtemp);
                            }
                        }
                        else
                        {
                            etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        }
                    }
                }
                else
                {
                    // The source manufacturer has a mapping, but its target name is not among the
                    // offered motor-circuit-protector manufacturers.
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                }
            }
            else
            {
                // The source manufacturer has no entry in the SKM-to-ETAP motor-circuit-protector
                // dictionary.
                etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
            }

            #endregion

            return etaplvcbtemp;
        }

        /// <summary>
        /// Chooses the solid-state trip ID for the model already in TripModel. It then picks a
        /// rating plug from that ID's options and applies the solid-state settings. TripModel must
        /// be set before the call, because the ID options are fetched for it.
        /// </summary>
        private void TripIDClosestValue(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            StringCollection trpIdColSST = TripDevSSTID(etaplvcbtemp.TripModel);
            //Trip Device ID          
            bool isSuccessrtCol = true;
            bool issuccesspu = true;
            Dictionary<string, string> tripIDratingDict = new Dictionary<string, string>();
            // First reading: each ID must parse as a plain number.
            List<float> tripIDList = StringCollectionToFloatList(trpIdColSST, out isSuccessrtCol);
            // Second reading: numbers are taken from each ID's text through
            // DataExHelper.ExtractNumbers. tripIDratingDict maps each original ID string to its
            // number's text, so a numeric pick can be turned back into the original ID string.
            List<float> tripIDofPUList = ParseFloatList(trpIdColSST, out issuccesspu, out tripIDratingDict);

            #region Set Closet Offering value

            // The plain-number reading is preferred when it parses completely and is non-empty.
            if (isSuccessrtCol && tripIDList.Count > 0)
            {
                float fFrameRating = -1;
                float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                float closest;
                // On an exact match, the frame rating also becomes the rating plug.
                // TripRatingPlugClosest can overwrite that below.
                if (tripIDList.Contains(fFrameRating))
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                    etaplvcbtemp.TripID = fFrameRating.ToString();
                    etaplvcbtemp.TripRatingPlug = fFrameRating.ToString();
                }
                else
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    closest = tripIDList.Select(n => new
                    {
                        n,
                        distance =
                        Math.Abs(n - fFrameRating)
                    })
                              .OrderBy(p => p.distance)
                              .First().n;
                    etaplvcbtemp.TripID = closest.ToString();
                }
                // In this branch isSuccessrtCol is already true, so the grade set just above is
                // replaced by FullyMapped.
                if (isSuccessrtCol)
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                }
            }
            else
            {
                // Reached when at least one solid-state ID is not a plain number, or when there
                // are no IDs.
                if (issuccesspu)
                {
                    float fFrameRating = -1;
                    float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                    // The frame rating is compared with the numbers taken from the ID strings. For
                    // example, if ExtractNumbers takes 800 from an ID, frame "800" matches it.
                    if (tripIDofPUList.Contains(fFrameRating))
                    {
                        etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                        // The chosen ID is the original string recorded for that number. The value
                        // is compared in float formatting on both sides, since the dictionary
                        // values were also written with float.ToString.
                        etaplvcbtemp.TripID = tripIDratingDict.FindKeyFromValue(fFrameRating.ToString());
                    }
                    else
                    {
                        etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        if (tripIDofPUList.Count > 0)
                        {
                            // The nearest extracted number is picked, then mapped back to its
                            // original ID string.
                            float closest = tripIDofPUList.Select(n => new { n, distance = Math.Abs(n - fFrameRating) })
                                                            .OrderBy(p => p.distance)
                                                            .First().n;
                            etaplvcbtemp.TripID = tripIDratingDict.FindKeyFromValue(closest.ToString());
                        }
                    }
                }

            }
            #endregion

            // With an ID chosen, the record is graded FullyMapped before the rating-plug step.
            // That step and the solid-state settings can still change the grade.
            if (etaplvcbtemp.TripID != null)
            {
                etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                etaplvcbtemp.TripFunction = ptwlvcbtemp.PtwFunction;
                // This must run after TripID is set, because the plug options are fetched for that
                // ID.
                TripRatingPlugClosest(etaplvcbtemp, ptwlvcbtemp);
                etaplvcbtemp = TripDevSolidState(etaplvcbtemp, ptwlvcbtemp);
            }
            else
            {
                // No ID could be chosen, either because no options existed or because the texts
                // had no parsable numbers.
                etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
            }
        }

        /// <summary>
        /// Picks TripRatingPlug from the plug options of the current TripID. An exact match is
        /// tested against the source frame rating, but the nearest value is measured from the
        /// source plug/sensor rating.
        /// </summary>
        private void TripRatingPlugClosest(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            // Plug options depend on the chosen ID, so TripID must already be set.
            StringCollection trpRtPlgColSST = TripDevSSTRatigPlug(etaplvcbtemp.TripID);
            bool isSucessRtPlg = true;
            bool issucessid = true;
            Dictionary<string, string> tripIDratingDict = new Dictionary<string, string>();

            List<float> TripRatingPlugList = StringCollectionToFloatList(trpRtPlgColSST, out isSucessRtPlg);
            List<float> TripRatingPlugofPUList = ParseFloatList(trpRtPlgColSST, out issucessid, out tripIDratingDict);

            #region Set Closet Offering value

            // The plain-number reading is used when every plug option parses. An empty option list
            // also counts as parsed; it leaves TripRatingPlug unchanged but still ends
            // FullyMapped.
            if (isSucessRtPlg)
            {
                float fFrameRating = -1;
                float fPlugrating = -1;
                float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                float.TryParse(ptwlvcbtemp.PtwPlugSensor, out fPlugrating);
                // Example: plugs 400, 600 and 800 with frame "800" pick 800 directly.
                if (TripRatingPlugList.Contains(fFrameRating))
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                    etaplvcbtemp.TripRatingPlug = fFrameRating.ToString();
                }
                else
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    if (TripRatingPlugList.Count > 0)
                    {
                        // With frame "1000" and plug sensor "630", there is no exact match. The
                        // distances from 630 are 230, 30 and 170, so 600 is chosen. An unparsable
                        // plug sensor is read as 0, which picks the smallest plug.
                        float closest = TripRatingPlugList.Select(n => new { n, distance = Math.Abs(n - fPlugrating) })
                                    .OrderBy(p => p.distance)
                                    .First().n;
                        etaplvcbtemp.TripRatingPlug = closest.ToString();
                    }
                }
                // On this branch the record always ends FullyMapped, whatever was set above.
                if (isSucessRtPlg)
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                    return;
                }
            }
            else
            {
                // Fallback for plug options that are not plain numbers, using numbers extracted
                // from each option. Here a nearest pick leaves the record PartiallyMapped.
                if (issucessid)
                {
                    float fFrameRating = -1;
                    float fPlugrating = -1;
                    float.TryParse(ptwlvcbtemp.PtwFrameRating, out fFrameRating);
                    float.TryParse(ptwlvcbtemp.PtwPlugSensor, out fPlugrating);
                    // An exact match with the frame rating returns the original plug string for
                    // that number.
                    if (TripRatingPlugofPUList.Contains(fFrameRating))
                    {
                        etaplvcbtemp.DeviceMapped = DevMapped.FullyMapped;
                        etaplvcbtemp.TripRatingPlug = tripIDratingDict.FindKeyFromValue(fFrameRating.ToString());
                        return;
                    }
                    else
                    {
                        etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        if (TripRatingPlugofPUList.Count > 0)
                        {
                            // The nearest extracted number to the plug/sensor rating is mapped
                            // back to its original plug string.
                            float closest = TripRatingPlugofPUList.Select(n => new { n, distance = Math.Abs(n - fPlugrating) })
                                            .OrderBy(p => p.distance)
                                            .First().n;
                            etaplvcbtemp.TripRatingPlug = tripIDratingDict.FindKeyFromValue(closest.ToString());
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the number formed by all digits of catalogNo, or 0 for null or for text without
        /// digits.
        /// </summary>
        private float GetNumbersFromStr(string catalogNo)
        {
            float lastnum = 0;
            if (catalogNo == null)
                return lastnum;

            // Splitting on every non-digit and joining the pieces keeps only the digits. For
            // example, "AB-12/5" gives "125", and a decimal point is dropped too, so "12.5" gives
            // 125.
            string processedstr = string.Join("", System.Text.RegularExpressions.Regex.Split(catalogNo, @"[^\d]"));
            // A failed parse sets lastnum to 0, which is then returned.
            float.TryParse(processedstr, out lastnum);
            return lastnum;
        }

        /// <summary>
        /// Parses numbers extracted from each string. It returns them in input order and, through
        /// dict, maps each original string to its number's text. isSucess turns false if any item
        /// yields no parsable number; that item then contributes 0 to both outputs.
        /// </summary>
        private List<float> ParseFloatList(StringCollection collection, out bool isSucess, out Dictionary<string, string> dict)
        {
            dict = new Dictionary<string, string>();
            isSucess = true;
            List<float> temp = new List<float>();
            foreach (var item in collection)
            {
                float fFrameRating = -1;
                string processedstr = DataExHelper.ExtractNumbers(item);
                if (!float.TryParse(processedstr, out fFrameRating))
                {
                    isSucess = false;
                }
                // A repeated string is recorded once in dict, with its first value, but still adds
                // an entry to the list.
                if (!dict.ContainsKey(item))
                {
                    dict.Add(item, fFrameRating.ToString());
                }
                // The list keeps one entry per input item, so its length matches the collection.
                temp.Add(fFrameRating);
            }
            return temp;
        }

        /// <summary>
        /// Parses each string as a float in order. Any failure clears isSucess and adds 0 for that
        /// item, so callers should use the list only when isSucess is true. An empty collection
        /// gives an empty list and true.
        /// </summary>
        private List<float> StringCollectionToFloatList(StringCollection collection, out bool isSucess)
        {
            isSucess = true;

            List<float> temp = new List<float>();
            foreach (var item in collection)
            {
                float fFrameRating = -1;
                // A null item fails the parse like any other non-numeric text.
                if (!float.TryParse(item, out fFrameRating))
                {
                    isSucess = false;
                }
                temp.Add(fFrameRating);
            }
            return temp;
        }
        #endregion

        #region PTW Parsing

        /// <summary>
        /// Reads the standard from a description: any occurrence of "IEC", matched
        /// case-sensitively, gives IEC, and everything else gives ANSI. A null description throws.
        /// </summary>
        private Standard GetPTWStandard(string ptwdesc)
        {
            if (ptwdesc.Contains("IEC"))
            {
                return Standard.IEC;
            }
            else
            {
                return Standard.ANSI;
            }
        }

        /// <summary>
        /// Splits text such as "ANSI|X" into the standard "ANSI" and the second part "X". Text
        /// without '|' is returned whole as the standard, with an empty second part.
        /// </summary>
        private void GetPtwStdAndL2T(string ptwstdstr, out string ptwstd, out string ptwstl2t)
        {
            // If the text contains '|', Split yields at least two parts, so index 1 exists. Parts
            // after a second '|' are ignored, and "ANSI|" gives an empty second part.
            if (ptwstdstr.Contains('|'))
            {
                List<string> listofstrings = ptwstdstr.Split('|').ToList();
                if (listofstrings.Count > 0)
                {
                    ptwstd = listofstrings[0];
                    ptwstl2t = listofstrings[1];
                }
                else
                {
                    ptwstd = listofstrings[0];
                    ptwstl2t = string.Empty;
                }
            }
            else
            {
                ptwstd = ptwstdstr;
                ptwstl2t = string.Empty;
            }
        }

        /// <summary>
        /// Returns the second comma-separated field, trimmed, when there are two or more fields;
        /// otherwise it returns the whole text, trimmed. For example, "ANSI, ABC123, x" gives
        /// "ABC123".
        /// </summary>
        private string GetPtwModelOnly(string ptwmodel)
        {
            List<string> ptwmodelstd = GetPtwModelsList(ptwmodel);
            if (ptwmodelstd.Count() > 1)
            {
                return ptwmodelstd[1].Trim();
            }
            else
            {
                return ptwmodel.Trim();
            }
        }

        /// <summary>
        /// Only the outer ends are trimmed before splitting, so each part keeps its own surrounding
        /// spaces.
        /// </summary>
        private List<string> GetPtwModelsList(string ptwmodel)
        {
            return ptwmodel.Trim().Split(',').ToList();
        }

        /// <summary>
        /// Chooses one rating from plug and sensor text; an unparsable value counts as 0. If both
        /// are 0, the result is empty. If one is 0, the other is used. Otherwise the larger is
        /// used: plug 400 and sensor 800 give "800", and equal values return the plug.
        /// </summary>
        private string GetPTWRatingPlug(string plug, string sensor)
        {
            float fPlugrating = -1;
            float.TryParse(plug, out fPlugrating);
            float fSensor = -1;
            float.TryParse(sensor, out fSensor);

            if (fPlugrating == 0 && fSensor == 0)
            {
                return string.Empty;
            }
            if (fPlugrating == 0)
            {
                return fSensor.ToString();
            }
            else if (fSensor == 0)
            {
                return fPlugrating.ToString();
            }
            else if (fPlugrating < fSensor)
            {
                return fSensor.ToString();
            }
            else
            {
                return fPlugrating.ToString();
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// Subscribes the function-type and grid-selection handlers. Each call adds another
        /// subscription, so the handlers would run once per call made.
        /// </summary>
        public void SetEventHandlers()
        {
            this.cmbFunctionType.SelectedValueChanged += new EventHandler(this.cmbFunctionType_SelectedValueChanged);
            dgvLVCBPTW.SelectionChanged += new EventHandler(this.Event_SelectionChanged_GridView);
        }

        /// <summary>
        /// Rebuilds the settings grid for the single selected source row. If a stored mapping
        /// exists for that row's function, device and occurrence, the mapping is loaded into the
        /// trip-device controls.
        /// </summary>
        private void Event_SelectionChanged_GridView(object sender, EventArgs e)
        {
            EtapDataNotFound();
            DataGridView datagridView = sender as DataGridView;
            // Nothing is shown until a function type is chosen in cmbFunctionType.
            if (datagridView.SelectedRows == null || cmbFunctionType.SelectedValue == null)
                return;
            // With several rows selected, the settings grid is emptied and left blank.
            if (datagridView.SelectedRows.Count < 0 || datagridView.SelectedRows.Count > 1)
            {
                dgvLVCBSettings.Columns.Clear();
                return;
            }
            if (datagridView.SelectedRows.Count > 0)
            {
                dgvLVCBSettings.Columns.Clear();
                var selectedRows = datagridView.SelectedRows;
                DataRowView dv = selectedRows[0].DataBoundItem as DataRowView;
                DataRow dataRow = dv.Row;
                // Column 1 of the bound row holds the device ID, and column 12 holds the
                // occurrence index.
                string relayid = dataRow.ItemArray[1].ToString();

                DataTable settingsDataTable = new DataTable();
                // The unboxing cast requires column 12 to hold an int; any other stored type
                // throws.
                int occurId = (int)dataRow.ItemArray[12];

                // The function name, device ID and occurrence index must identify one record;
                // SingleOrDefault throws if several match.
                var SkmLvcbForFunc = SkmLvcbsForFunc.SingleOrDefault(r => r.ProtFunction.name == cmbFunctionType.SelectedValue.ToString() &&
                                        r.DeviceID == relayid &&
                                        r.IndexID == occurId);

                settingsDataTable.Columns.Add("Setting Name", typeof(string));
                settingsDataTable.Columns.Add("Setting Value", typeof(string));
                int i = 0;
                // The device subtype text decides whether raw settings or the fixed set of named
                // properties are shown.
                string devtype = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.DEVSUBTYPE)];
                SKMProtDevType skmdtype = DataExHelper.SKMTripDevType_Dict.FindKeyFromValue(devtype);
                switch (skmdtype)
                {
                    // For an UNKNOWN subtype, every entry of the function's settings dictionary is
                    // listed as name and value, in that dictionary's order.
                    case SKMProtDevType.UNKNOWN:
                        foreach (KeyValuePair<string, string> setting in SkmLvcbForFunc.ProtFunction.settings)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = setting.Key;
                            settingsDataTable.Rows[i][1] = setting.Value;
                            ++i;
                        }
                        break;
                    // For other subtypes, these properties are listed in fixed order, each only if
                    // it is non-blank after trimming: long-time pickup and delay, short-time
                    // pickup and delay, instantaneous and its delay, then ground-fault pickup,
                    // delay and instantaneous. The counter i is the index of the row just added.
                    default:
                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTPU)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGLTPU);
                            string valueinst;
                            // A value that DataExHelper.ConvertInFloat converts is shown in its
                            // converted form; otherwise the trimmed text is shown as is.
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTPU)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTPU)].Trim();
                            }
                            ++i;

                        }
                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTD)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGLTD);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTD)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTD)].Trim();
                            }
                            ++i;
                        }

                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTPU)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGSTPU);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTPU)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTPU)].Trim();
                            }
                            ++i;
                        }

                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTD)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGSTD);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTD)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTD)].Trim();
                            }
                            ++i;
                        }

                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINST)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGINST);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINST)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINST)].Trim();
                            }
                            ++i;
                        }

                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINSTDELAY)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGINSTDELAY);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINSTDELAY)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINSTDELAY)].Trim();
                            }
                            ++i;
                        }
                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFPU)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGGFPU);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFPU)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFPU)].Trim();
                            }
                            ++i;
                        }
                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFD)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGGFD);
                            string valueinst;
                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFD)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFD)].Trim();
                            }
                            ++i;
                        }
                        if (SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFINST)].Trim() != string.Empty)
                        {
                            settingsDataTable.Rows.Add(settingsDataTable.NewRow());
                            settingsDataTable.Rows[i][0] = GetXmlElemName(LVCBCol.SETTINGGFINST);
                            string valueinst;

                            if (DataExHelper.ConvertInFloat(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFINST)].Trim(), out valueinst))
                            {
                                settingsDataTable.Rows[i][1] = valueinst;
                            }
                            else
                            {
                                settingsDataTable.Rows[i][1] = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFINST)].Trim();
                            }
                            ++i;
                        }
                        break;
                }

                // The table is bound only after all rows are added.
                dgvLVCBSettings.DataSource = settingsDataTable;


                // Rebuilds the lookup key from the same record: device, function, manufacturer,
                // model field and occurrence index. The model passes through GetPtwModelOnly, so
                // only the second comma field is kept when one exists.
                m_ptwlvcb = new PTWLVCB();
                m_ptwlvcb.PtwDevName = SkmLvcbForFunc.DeviceID;
                m_ptwlvcb.PtwFunction = SkmLvcbForFunc.ProtFunction.name;
                m_ptwlvcb.PtwMfr = SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
                m_ptwlvcb.PtwModel = GetPtwModelOnly(SkmLvcbForFunc.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)]);
                m_ptwlvcb.OccurID = occurId.ToString();
                // The key is a new object, so a stored mapping is found only through PTWLVCB's own
                // equality.
                if (m_Mapping_Dict.ContainsKey(m_ptwlvcb))
                {
                    var etaplvcb = m_Mapping_Dict[m_ptwlvcb];
                    // m_etaplvcb receives the result of Clone, while the controls below are filled
                    // from the stored entry itself.
                    m_etaplvcb = (ETapLVCB)etaplvcb.Clone();
                    // selectedPTWLVCB is set to the key already stored in the dictionary, not to
                    // the new lookup key.
                    selectedPTWLVCB = m_Mapping_Dict.FindKeyFromValue(etaplvcb);
                    SetAcDc(etaplvcb.Acdc);
                    SetStandard(etaplvcb.Std);
                    SetType(etaplvcb.LVCBType);
                    SetInterrupting(etaplvcb.Interuptin);
                    SetKV(etaplvcb.KV);
                    SetSize(etaplvcb.size);
                    SetTripDeviceType(etaplvcb.TripDevType);
                    // Trip-device fields are loaded only when a trip-device type was stored. Each
                    // setter is called parent first, receiving the manufacturer for the model, the
                    // model for the ID and, for solid state, the ID for the rating plug.
                    if (etaplvcb.TripDevType != null)
                    {
                        var trpdevtype = Helper.LVCBTripDevDict.FindKeyFromValue(etaplvcb.TripDevType);
                        switch (trpdevtype)
                        {
                            case LVCBTripDevType.LTD_ElectroMechanical:
                                SetTripDevEMMfr(etaplvcb.TripMfr);
                                SetTripDevEMModel(etaplvcb.TripMfr, etaplvcb.TripModel);
                                SetTripDevEMID(etaplvcb.TripModel, etaplvcb.TripID);
                                if (etaplvcb.TripFunction != null)
                                {
                                    SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction));
                                    SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction));
                                    SetEMFunctionGB(etaplvcb);
                                }
                                break;
                            case LVCBTripDevType.LTD_MCP:
                                SetTripDevMCPMfr(etaplvcb.TripMfr);
                                SetTripDevMCPModel(etaplvcb.TripMfr, etaplvcb.TripModel);
                                SetTripDevMCPID(etaplvcb.TripModel, etaplvcb.TripID);
                                if (etaplvcb.TripFunction != null)
                                {
                                    SetTripDevMCPFunction(@Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction));
                                    SetMCPFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction), etaplvcb);
        }
        break;
                            case LVCBTripDevType.LTD_SolidState:
                                SetTripDevSSTMfr(etaplvcb.TripMfr);
                                SetTripDevSSTModel(etaplvcb.TripMfr, etaplvcb.TripModel);
                                SetTripDevSSTID(etaplvcb.TripModel, etaplvcb.TripID);
                                // Only the solid-state kind restores a rating plug, and it is
                                // given the ID it belongs to.
                                SetTripDevSSTRatigPlug(etaplvcb.TripID, etaplvcb.TripRatingPlug);
                                if (etaplvcb.TripFunction != null)
                                {
                                    // Solid-state is the only kind whose function goes through
                                    // GetFunctionType, so an unknown function string falls back to
                                    // PHASE here.
                                    FunctionType funcType = GetFunctionType(etaplvcb.TripFunction);
                                    SetTripDevSSTFunction(funcType);
                                    SetSSTFunctionGB(funcType, etaplvcb);
                                }
                                break;
                            case LVCBTripDevType.LTD_ThermalMagnetic:
                                SetTripDevTMMfr(etaplvcb.TripMfr);
                                SetTripDevTMModel(etaplvcb.TripMfr, etaplvcb.TripModel);
                                SetTripDevTMID(etaplvcb.TripModel, etaplvcb.TripID);
                                if (etaplvcb.TripFunction != null)
                                {
                                    SetTripDevTMFunction(Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction));
                                    SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(etaplvcb.TripFunction), etaplvcb);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a trip-function string to its FunctionType through Helper.FunctionType_Dict. Any
        /// string not among the dictionary's values gives PHASE.
        /// </summary>
        private FunctionType GetFunctionType(string tripFunc)
        {
            if (Helper.FunctionType_Dict.ContainsValue(tripFunc))
            {
                return Helper.FunctionType_Dict.FindKeyFromValue(tripFunc);
            }
            else
            {
                return FunctionType.PHASE;
            }
        }

        #endregion
    }
}
