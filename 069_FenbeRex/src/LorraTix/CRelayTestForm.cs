/*
 * Lets a user link saved relay test results to the relay devices of a graph, and rename or delete
 * those tests. Setting Graph opens the master test database, and LoadForm builds a device tree
 * whose node Tags are indexes into m_Devices. Choosing a node refills the test list: the top node
 * shows every test, and a device node shows its tests with check boxes marking which are attached.
 * Renames and check changes wait in m_ChangedTestResults and m_ChangedTestIDStates until Apply or
 * OK runs SaveTestEdits; deletes reach the database at once. Closing the form closes the database
 * connection and keeps the column widths for the next instance.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace LorraTix
{
	/// <summary>
	/// The tree and list stay empty until the Graph setter finds a master database and calls
	/// LoadForm.
	/// </summary>
	public class CRelayTestForm: Form
	{
		/// <summary>
		/// Source of top-level elements, host callbacks and the access controller; SaveTestEdits
		/// writes nothing while it is null.
		/// </summary>
		protected FenbeRex.ValueFormatter m_Graph = null;
		protected FenbeRex.IAppHost m_StaticCallbacks = null;
		/// <summary>
		/// When null, CanNavigate is true. The Graph setter and the StaticCallbacks setter both
		/// assign it, so whichever runs last decides editing rights.
		/// </summary>
		internal FenbeRex.AccessController AccessControl = null;
		/// <summary>
		/// Every element shown in the tree, in node creation order; a node's integer Tag indexes
		/// this list and also the two per-device state arrays.
		/// </summary>
		protected ArrayList m_Devices = new ArrayList();
		/// <summary>
		/// Root node with no Tag, so GetNodeDevice and SelectedElement yield null for it; selecting
		/// it lists every test without check boxes.
		/// </summary>
		protected TreeNode m_TopNode = null;
		protected int m_DefaultDeviceIndex = 0;
		/// <summary>
		/// Test ID to TestInfo, filled as each device is first listed; the first object stored for
		/// an ID is kept, so every device shares it and it can serve as the key in
		/// m_ChangedTestResults.
		/// </summary>
		protected Hashtable m_TestResults = new Hashtable();
		/// <summary>
		/// Original TestInfo to its renamed clone, held until SaveTestEdits writes the new name.
		/// </summary>
		protected Hashtable m_ChangedTestResults = new Hashtable();
		/// <summary>
		/// Per device index, test ID to Boolean attached state as last loaded or saved; a slot
		/// stays null until that device is first listed.
		/// </summary>
		protected Hashtable[] m_TestIDStates;
		/// <summary>
		/// Pending copy of a device's state table, made on its first check change and set back to
		/// null once SaveTestEdits commits it.
		/// </summary>
		protected Hashtable[] m_ChangedTestIDStates;
		/// <summary>
		/// Set by AfterSelect to request a reload, cleared while UpdateListView refills, then set
		/// to the shown device node. It stays null after the top node is listed, which tells the
		/// check, selection and delete handlers that no single device is shown.
		/// </summary>
		private TreeNode m_ChangedNode = null;
		private CGraphElement[] m_TopElements = null;
		protected FenbeRex.MasterDatabase m_MasterDB = null;
		/// <summary>
		/// Every test keyed by ID, loaded on the first top-node view and reused afterwards, because
		/// loading all tests is slow.
		/// </summary>
		protected Hashtable m_AllTestResults = null;
		/// <summary>
		/// Built on first need by BuildTestSuffixLookup; maps BuildTestKey strings to the element
		/// that should receive renamed tests.
		/// </summary>
		protected Hashtable m_TestSuffixLookup = null;
		// Last saved text of translatable labels
		private string m_DeviceLabel = string.Empty;
		/// <summary>
		/// Used as the prefix of labelDevice, followed by the selected node's full path.
		/// </summary>
		private string m_SettingsLabel = string.Empty;

		private Label label28;
		private TextBox textBoxARTTSSettings;
		private TreeView treeViewDevices;
		private Label labelDevice;
		private Button buttonApply;
		private Button buttonOK;
		private Button buttonCancel;
		/// <summary>
		/// Columns are name, note and date; each item's Tag is its TestInfo.
		/// </summary>
		private ListView listViewTests;
		private GroupBox groupBox1;
		private Button buttonDelete;
		private Container components = null;

		// ********************************************************************
		//
		//		Public Methods
		//
		// ********************************************************************

		public CRelayTestForm()
		{
			// The label texts are captured before UpdateListView rewrites them. The widths come
			// from the static s_ColumnWidths, so a new form reopens with the widths the last one
			// closed with.
			InitializeComponent();
			m_DeviceLabel = this.Text;
			m_SettingsLabel = labelDevice.Text;
			listViewTests.Columns.Add(FenbeRex.ResourceText.GetText("Test_Name"),
				s_ColumnWidths[0], HorizontalAlignment.Left);
			listViewTests.Columns.Add(FenbeRex.ResourceText.GetText("Fault1"),
				s_ColumnWidths[1], HorizontalAlignment.Left);
			listViewTests.Columns.Add(FenbeRex.ResourceText.GetText("Test_Date"),
				s_ColumnWidths[2], HorizontalAlignment.Left);
		}

		/// <summary>
		/// Frees designer components only; the database connection is closed in
		/// CRelayTestForm_Closed instead. Designer layout: Apply and OK share buttonApply_Click, so
		/// OK saves before closing with DialogResult.OK, while Cancel closes without saving. The
		/// tree's "." separator shapes the FullPath shown in labelDevice, and the form Tag set here
		/// is the number CRelayTestForm_HelpRequested sends.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CRelayTestForm));
			this.label28 = new Label();
			this.textBoxARTTSSettings = new TextBox();
			this.treeViewDevices = new TreeView();
			this.labelDevice = new Label();
			this.buttonApply = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.listViewTests = new ListView();
			this.groupBox1 = new GroupBox();
			this.buttonDelete = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// label28
			//
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			//
			// textBoxARTTSSettings
			//
			resources.ApplyResources(this.textBoxARTTSSettings, "textBoxARTTSSettings");
			this.textBoxARTTSSettings.HideSelection = false;
			this.textBoxARTTSSettings.Name = "textBoxARTTSSettings";
			this.textBoxARTTSSettings.ReadOnly = true;
			//
			// treeViewDevices
			//
			resources.ApplyResources(this.treeViewDevices, "treeViewDevices");
			this.treeViewDevices.HideSelection = false;
			this.treeViewDevices.ItemHeight = 16;
			this.treeViewDevices.Name = "treeViewDevices";
			this.treeViewDevices.PathSeparator = ".";
			this.treeViewDevices.AfterSelect += new TreeViewEventHandler(this.treeViewDevices_AfterSelect);
			//
			// labelDevice
			//
			resources.ApplyResources(this.labelDevice, "labelDevice");
			this.labelDevice.Name = "labelDevice";
			//
			// buttonApply
			//
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
			//
			// buttonOK
			//
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new EventHandler(this.buttonApply_Click);
			//
			// buttonCancel
			//
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			//
			// listViewTests
			//
			resources.ApplyResources(this.listViewTests, "listViewTests");
			this.listViewTests.CheckBoxes = true;
			this.listViewTests.FullRowSelect = true;
			this.listViewTests.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listViewTests.HideSelection = false;
			this.listViewTests.LabelEdit = true;
			this.listViewTests.Name = "listViewTests";
			this.listViewTests.UseCompatibleStateImageBehavior = false;
			this.listViewTests.View = View.Details;
			this.listViewTests.AfterLabelEdit += new LabelEditEventHandler(this.listViewTests_AfterLabelEdit);
			this.listViewTests.SelectedIndexChanged += new EventHandler(this.listViewTests_SelectedIndexChanged);
			this.listViewTests.ItemCheck += new ItemCheckEventHandler(this.listViewTests_ItemChecked);
			//
			// groupBox1
			//
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.listViewTests);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.textBoxARTTSSettings);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// buttonDelete
			//
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
			//
			// CRelayTestForm
			//
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.treeViewDevices);
			this.Controls.Add(this.labelDevice);
			this.Controls.Add(this.buttonDelete);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CRelayTestForm";
			this.ShowInTaskbar = false;
			this.Tag = 113;
			this.Closed += new EventHandler(this.CRelayTestForm_Closed);
			this.HelpRequested += new HelpEventHandler(this.CRelayTestForm_HelpRequested);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the whole subtree under p_Node before attaching it to p_Target, recursing through
		/// AddDeviceChildNodes.
		/// </summary>
		internal void AddDeviceNode(TreeNodeCollection p_Target, TreeNode p_Node, CGraphElement p_Element)
		{
			AddDeviceChildNodes(p_Node, p_Element);
			p_Target.Add(p_Node);
		}
		/// <summary>
		/// Only RelayElement curves become nodes. Each one is appended to m_Devices before its own
		/// children are visited, so indexes follow depth-first preorder: a top relay gets 0, its
		/// two curves 1 and 2, and the next top relay 3.
		/// </summary>
		internal void AddDeviceChildNodes(TreeNode p_Node, CGraphElement p_Element)
		{
			ArrayList aElements = new ArrayList();
			p_Element.GetElementCurves(aElements);
			foreach (CGraphElement aElement in aElements)
			{
				if (aElement is FenbeRex.RelayElement)
				{
					// Read before Add, so it equals the position the element is about to take.
					int aIndex = m_Devices.Count;
					m_Devices.Add(aElement);
					TreeNode aNode = new TreeNode(aElement.GetElementName());
					aNode.Tag = aIndex;
					AddDeviceNode(p_Node.Nodes, aNode, aElement);
				}
			}
		}

		/// <summary>
		/// When CanNavigate is false it returns at once, and the pending renames and check changes
		/// stay queued. Renames are written first, then each device's pending attached tests.
		/// </summary>
		private void SaveTestEdits()
		{
			Boolean aEditsSaved = CanNavigate;
			if (!aEditsSaved)
				return;
			if (m_Graph != null && m_MasterDB != null)
			{
				System.Collections.IDictionaryEnumerator aEnumerator = m_ChangedTestResults.GetEnumerator();
				while (aEnumerator.MoveNext())
				{
					FenbeRex.TestInfo aTestInMaster = aEnumerator.Key as FenbeRex.TestInfo;
					FenbeRex.TestInfo aEditedTest = aEnumerator.Value as FenbeRex.TestInfo;

					// Write the change to disk.
					m_MasterDB.RenameTest(aEditedTest);

					// Also change our in-memory copy of the test;
					aTestInMaster.TestName = aEditedTest.TestName;

					// So the labels will show up in the graph right away.
					if (m_TestSuffixLookup == null)
						BuildTestSuffixLookup();
					// A test matches an element when both keys agree: TestId 7, Suffix "51" and a
					// sanitized note "A" give "7-51-A", which matches an element with IID 7,
					// RelayTestSuffix "51" and TripUnit "A".
					String aTestSuffix = BuildResultKey(aTestInMaster);
					if (m_TestSuffixLookup != null && m_TestSuffixLookup.Contains(aTestSuffix))
					{
						FenbeRex.RelayElement aElement = m_TestSuffixLookup[aTestSuffix] as FenbeRex.RelayElement;
						if (aElement != null)
							aElement.ApplyEditedTest(aTestInMaster);
					}
				}
				// Cleared only after every rename has been written, so a later Apply does not
				// repeat them.
				m_ChangedTestResults.Clear();
				// For each element, query which tests should now be attached
				//	to that element
				for (int aDeviceIndex = 0; aDeviceIndex < m_ChangedTestIDStates.Length; aDeviceIndex++)
				{
					if (m_ChangedTestIDStates[aDeviceIndex] != null)
					{
						// Collects TestInfo objects from m_TestResults rather than IDs, because
						// SetTestResultCurves is given test objects.
						ArrayList aTestResultIDs = new ArrayList();
						Hashtable aStateTable = m_ChangedTestIDStates[aDeviceIndex];
						aEnumerator = aStateTable.GetEnumerator();
						while (aEnumerator.MoveNext())
						{
							if ((Boolean)aEnumerator.Value)
							{
								int aTestID = (int)aEnumerator.Key;
								aTestResultIDs.Add(m_TestResults[aTestID]);
							}
						}
						FenbeRex.RelayElement aCurve = m_Devices[aDeviceIndex] as FenbeRex.RelayElement;
						if (aCurve != null)
							aCurve.SetTestResultCurves(m_MasterDB, aTestResultIDs);
						// The pending table becomes the committed one, so the next listing shows
						// the saved states.
						m_TestIDStates[aDeviceIndex] = aStateTable;
						m_ChangedTestIDStates[aDeviceIndex] = null;
					}
				}
			}
		}

		/// <summary>
		/// Joins IID, RelayTestSuffix and TripUnit with "-"; BuildResultKey builds the matching
		/// form from a test.
		/// </summary>
		internal string BuildTestKey(FenbeRex.IRelayTestTarget p_Element)
		{
			string rSuffix = p_Element.IID.ToString() + "-" + p_Element.RelayTestSuffix +
				"-" + p_Element.TripUnit;
			return (rSuffix);
		}

		/// <summary>
		/// Needs m_MasterDB, because the note is passed through SanitizeFileName before it becomes
		/// the third part of the key.
		/// </summary>
		internal string BuildResultKey(FenbeRex.TestInfo p_Element)
		{
			string rSuffix = p_Element.TestId.ToString() + "-" + p_Element.Suffix + "-" +
				m_MasterDB.SanitizeFileName(p_Element.Note);
			return (rSuffix);
		}

		/// <summary>
		/// Each device implementing IRelayTestTarget is mapped under its own key. A later device
		/// with an equal key replaces an earlier one.
		/// </summary>
		internal void BuildTestSuffixLookup()
		{
			m_TestSuffixLookup = new Hashtable();
			for (int aIndex = 0; aIndex < m_Devices.Count; aIndex++)
			{
				FenbeRex.IRelayTestTarget aElement = m_Devices[aIndex] as FenbeRex.IRelayTestTarget;
				if (aElement != null)
				{
					m_TestSuffixLookup[BuildTestKey(aElement)] = aElement;
					CRelay aRelay = aElement as CRelay;
					if(aRelay != null)
					{
						// The exact-type test leaves out subclasses of CRelay. Only a plain CRelay
						// also maps its available 51, 50 and ST sub-targets to itself, so tests on
						// those parts find the parent relay.
						if (aRelay.GetType() == typeof(CRelay))
						{
							if (aRelay.Relay51.Available)
							{
								m_TestSuffixLookup[BuildTestKey(aRelay.Relay51)] = aElement;
							}
							if (aRelay.Relay50.Available)
							{
								m_TestSuffixLookup[BuildTestKey(aRelay.Relay50)] = aElement;
							}
							if (aRelay.RelayST != null && aRelay.RelayST.Available)
							{
								m_TestSuffixLookup[BuildTestKey(aRelay.RelayST)] = aElement;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// True when no access controller is set or it reports editing allowed; it gates both the
		/// edit controls and SaveTestEdits.
		/// </summary>
		internal Boolean CanNavigate
		{
			get
			{
				Boolean aAvailable = AccessControl == null || AccessControl.CanEditAtRevision();
				return (aAvailable);
			}
		}

		internal int DefaultDeviceIndex
		{
			get
			{
				return m_DefaultDeviceIndex;
			}

			// The value is always stored, but a node is selected only when it indexes one of
			// m_TopNode's children; that selection raises AfterSelect, which fills the list.
			set
			{
				m_DefaultDeviceIndex = value;
				if(treeViewDevices != null &&
					CMathLib.ValueInRange(value, 0, m_TopNode.Nodes.Count - 1) && value < m_TopNode.Nodes.Count)
				{
					treeViewDevices.SelectedNode = m_TopNode.Nodes[value];
				}
			}
		} // End DefaultDeviceIndex

		/// <summary>
		/// Finds a parent's node list by recursing on OwnerElement, with m_TopNode's children used
		/// for elements that have no owner, then matches the node whose Tag equals the element's
		/// index.
		/// </summary>
		internal TreeNode FindTreeNode(CGraphElement p_Element)
		{
			int aProtoIndex = m_Devices.IndexOf(p_Element);
			CGraphElement aElementParent = p_Element.OwnerElement;

			if (aProtoIndex > -1)
			{
				TreeNodeCollection aTreeBuddies = null;
				if (aElementParent == null)
				{
					aTreeBuddies = m_TopNode.Nodes;
				}
				else
				{
					TreeNode aTreeP = FindTreeNode(aElementParent);
					if (aTreeP != null)
						aTreeBuddies = aTreeP.Nodes;
				}

				if (aTreeBuddies != null)
				{
					for (int aBuddyIndex = 0; aBuddyIndex < aTreeBuddies.Count; aBuddyIndex++)
					{
						// int.CompareTo(object) returns 0 when the boxed Tag holds the same index.
						if (aProtoIndex.CompareTo(aTreeBuddies[aBuddyIndex].Tag) == 0)
						{
							return (aTreeBuddies[aBuddyIndex]);
						}
					}
				}
			}
			// An element not found in the tree falls back to its nearest shown ancestor, or null
			// when there is none.
			if (aElementParent != null)
			{
				return (FindTreeNode(aElementParent));
			}
			return (null);
		}

		/// <summary>
		/// Besides storing the graph, it replaces the host callbacks and access controller, and
		/// builds the form only when a master database exists; the connection opened here stays
		/// open until the form closes.
		/// </summary>
		internal FenbeRex.ValueFormatter Graph
		{
			set
			{
				m_Graph = value;
				if (m_Graph != null)
				{
					m_StaticCallbacks = m_Graph.apf;
					AccessControl = m_Graph.GetGraphAccessController();
					m_MasterDB = new FenbeRex.MasterDatabase(m_Graph);
					if (m_MasterDB != null && m_MasterDB.HasMasterDatabase())
					{
						m_MasterDB.OpenConnection();
						LoadForm();
					}
				}
			}
		}
		/// <summary>
		/// True only when a graph is set and its master database exists.
		/// </summary>
		internal Boolean HasLoadedDatabase()
		{
			Boolean rHasTestDB = m_Graph != null && m_MasterDB != null &&
				m_MasterDB.HasMasterDatabase();
			return rHasTestDB;
		}
		/// <summary>
		/// Called once from the Graph setter. Only top-level CUniversalRelay elements start
		/// branches.
		/// </summary>
		protected void LoadForm()
		{
			Boolean aEnabled = CanNavigate;
			SetControlsEnabled(aEnabled);
			m_TopNode = new TreeNode(m_Graph.STARName);
			if (m_Graph != null && m_MasterDB != null)
			{
				m_TopElements = m_Graph.GetTopLevelElements();
				for (int aElementIndex = 0; aElementIndex < m_TopElements.Length; aElementIndex++)
				{
					if (m_TopElements[aElementIndex] is CUniversalRelay)
					{
						int aProtoIndex = m_Devices.Count;
						m_Devices.Add(m_TopElements[aElementIndex]);
						TreeNode aTreeNode = new TreeNode(m_TopElements[aElementIndex].GetElementName());
						aTreeNode.Tag = aProtoIndex;
						AddDeviceNode(m_TopNode.Nodes, aTreeNode, m_TopElements[aElementIndex]);
					}
				}
			}
			treeViewDevices.Nodes.Add(m_TopNode);
			// Sized after the tree is built, giving one null slot per entry in m_Devices.
			m_TestIDStates = new Hashtable[m_Devices.Count];
			m_ChangedTestIDStates = new Hashtable[m_Devices.Count];
			// Assigning the property to itself runs its setter again, now that m_TopNode has
			// children to select.
			DefaultDeviceIndex = DefaultDeviceIndex;
		}

		/// <summary>
		/// Returns null for nodes without an integer Tag, such as m_TopNode.
		/// </summary>
		private CGraphElement GetNodeDevice(TreeNode p_Node)
		{
			if (p_Node != null && p_Node.Tag is int)
			{
				return m_Devices[(int)p_Node.Tag] as CGraphElement;
			}
			return null;
		}

		// ********************************************************************
		//
		//
		// ********************************************************************
		private void UpdateListView()
		{
			// Does nothing unless AfterSelect has set m_ChangedNode. Since m_ChangedNode is null
			// while the list is refilled, listViewTests_ItemChecked ignores any check events
			// raised during the rebuild.
			Boolean aEnabled = CanNavigate;
			SetControlsEnabled(aEnabled);
			if (m_ChangedNode != null && m_MasterDB != null)
			{
				TreeNode aSelectedNode = treeViewDevices.SelectedNode;
				labelDevice.Text = string.Format("{0} {1}", m_SettingsLabel, aSelectedNode.FullPath);
				// We will have to re-load this node again on next selection change
				m_ChangedNode = null;
				// The top node lists the cached full test set with check boxes turned off, because
				// attaching tests only applies to a device.
				if (m_TopNode == aSelectedNode)
				{
					listViewTests.Items.Clear();
					listViewTests.CheckBoxes = false;
					// There are very many tests.  To make selection go faster, we will
					//	cache tests.
					if (m_AllTestResults == null)
						m_AllTestResults = m_MasterDB.LoadAllTests();
					if (m_AllTestResults != null)
					{
						System.Collections.IDictionaryEnumerator aDicEnumerator = m_AllTestResults.GetEnumerator();
						while (aDicEnumerator.MoveNext())
						{
							FenbeRex.TestInfo aTestResults = aDicEnumerator.Value as FenbeRex.TestInfo;
							if (aTestResults != null)
							{
								// A TestInfo already cached from a device view takes the place of
								// the freshly loaded one, so both views show the same object.
								if (m_TestResults.Contains(aDicEnumerator.Key))
								{
									aTestResults = m_TestResults[aDicEnumerator.Key] as FenbeRex.TestInfo;
								}
								ListViewItem aListItem = new ListViewItem(aTestResults.TestName, 0);
								aListItem.SubItems.Add(aTestResults.Note);
								aListItem.SubItems.Add(aTestResults.Date.ToString());
								aListItem.Tag = aTestResults;
								listViewTests.Items.Add(aListItem);
							}
						}
					}
				}
				else
				{
					// A device node lists its tests with check boxes showing which ones are
					// attached.
					groupBox1.SuspendLayout();
					FenbeRex.RelayElement aSelectedDevice = GetNodeDevice(aSelectedNode) as FenbeRex.RelayElement;
					listViewTests.Items.Clear();
					listViewTests.CheckBoxes = true;
					if (aSelectedDevice != null)
					{
						Hashtable aChangedTestStates = m_ChangedTestIDStates[(int)aSelectedNode.Tag];
						Hashtable aTestStates = m_TestIDStates[(int)aSelectedNode.Tag];
						// The committed states are built on the first view only. If GetRelayTests
						// returns null, the slot stays null and is tried again on the next
						// selection.
						if (aTestStates == null)
						{
							Hashtable aDeviceTestResults = aSelectedDevice.GetRelayTests(m_MasterDB);
							if (aDeviceTestResults != null)
							{
								aTestStates = new Hashtable();
								m_TestIDStates[(int)aSelectedNode.Tag] = aTestStates;
								int[] aDeviceTestIDs = (int[])aSelectedDevice.GetTestResultIDs().ToArray(typeof(int));
								System.Collections.IDictionaryEnumerator aDicEnumerator = aDeviceTestResults.GetEnumerator();
								while (aDicEnumerator.MoveNext())
								{
									// Every test of the device starts unattached, then the IDs
									// from GetTestResultIDs are set to true.
									aTestStates[aDicEnumerator.Key] = false;
									if (!m_TestResults.Contains(aDicEnumerator.Key))
									{
										m_TestResults[aDicEnumerator.Key] = aDicEnumerator.Value;
									}
								}
								for (int aTestIndex = 0; aTestIndex < aDeviceTestIDs.Length; aTestIndex++)
								{
									aTestStates[aDeviceTestIDs[aTestIndex]] = true;
								}
							}
						}
						if (aTestStates != null && aTestStates.Count > 0)
						{
							// IDs are sorted ascending so the list order stays the same each time.
							ArrayList aIDs = new ArrayList(aTestStates.Keys);
							aIDs.Sort();
							foreach (int aGisTestID in aIDs)
							{
								FenbeRex.TestInfo aElement = m_TestResults[aGisTestID] as FenbeRex.TestInfo;
								// A pending rename clone is shown in place of the stored test.
								FenbeRex.TestInfo aElementProto = m_ChangedTestResults[aElement] as FenbeRex.TestInfo;
								if (aElementProto != null)
								{
									aElement = aElementProto;
								}
								if (aElement != null)
								{
									ListViewItem aListItem = new ListViewItem(aElement.TestName, 0);
									Object aInUse = null;
									// A pending check state wins over the committed one.
									if (aChangedTestStates != null)
									{
										aInUse = aChangedTestStates[aGisTestID];
									}
									if (aInUse == null)
									{
										aInUse = aTestStates[aGisTestID];
									}
									aListItem.Checked = (Boolean)aInUse;
									aListItem.SubItems.Add(aElement.Note);
									aListItem.SubItems.Add(aElement.Date.ToString());
									aListItem.Tag = aElement;
									listViewTests.Items.Add(aListItem);
								}
							}
						}
					}
					// Set only after the list is filled, so check events start being recorded from
					// this point.
					m_ChangedNode = aSelectedNode;
					if (0 < listViewTests.Items.Count)
					{
						// Selecting the first row raises SelectedIndexChanged, which fills the
						// settings box and enables Delete.
						listViewTests.Items[0].Selected = true;
					}
					groupBox1.ResumeLayout();
					groupBox1.Invalidate();
				}
			}
			buttonDelete.Enabled = 0 < listViewTests.SelectedItems.Count;
		}

		/// <summary>
		/// The getter returns the device for the selected node, or null for the top node or an
		/// out-of-range index.
		/// </summary>
		internal CGraphElement SelectedElement
		{
			get
			{
				if (treeViewDevices.SelectedNode != null &&
					treeViewDevices.SelectedNode.Tag is int)
				{
					int aDeviceIndex = (int)treeViewDevices.SelectedNode.Tag;
					if (0 <= aDeviceIndex && m_Devices.Count > aDeviceIndex)
					{
						return m_Devices[aDeviceIndex]
							as CGraphElement;
					}
				}
				return null;
			}
			// Null selects the top node. An element with no node, and no shown ancestor, leaves
			// the selection as it is.
			set
			{
				if(value != null)
				{
					TreeNode aNode = FindTreeNode(value);
					if(aNode != null)
					{
						this.treeViewDevices.SelectedNode = aNode;
					}
				}
				else
				{
					treeViewDevices.SelectedNode = m_TopNode;
				}
			}
		}
		/// <summary>
		/// The tree and the Delete button are left alone, so the user can still browse while edits
		/// are blocked.
		/// </summary>
		internal void SetControlsEnabled(Boolean pEnabled)
		{
			listViewTests.Enabled = pEnabled;
			buttonApply.Enabled = pEnabled;
			buttonOK.Enabled = pEnabled;
		}

		/// <summary>
		/// Replaces the access controller and refreshes the control states right away.
		/// </summary>
		internal FenbeRex.IAppHost StaticCallbacks
		{
			set
			{
				m_StaticCallbacks = value;
				AccessControl = new FenbeRex.AccessController(m_StaticCallbacks, null);
				SetControlsEnabled(CanNavigate);
			}
		}
		/// <summary>
		/// Clears the old settings text and marks the selection for reloading before UpdateListView
		/// runs.
		/// </summary>
		private void treeViewDevices_AfterSelect(Object p_Target, TreeViewEventArgs p_Args)
		{
			m_ChangedNode = treeViewDevices.SelectedNode;
			textBoxARTTSSettings.Text = string.Empty;
			UpdateListView();
		}

		/// <summary>
		/// The widths are copied into the static array, so they apply to every form created
		/// afterwards.
		/// </summary>
		private void CRelayTestForm_Closed(Object p_Target, EventArgs p_Args)
		{
			if (m_MasterDB != null)
			{
				m_MasterDB.CloseConnection();
			}
			s_ColumnWidths[0] = listViewTests.Columns[0].Width;
			s_ColumnWidths[1] = listViewTests.Columns[1].Width;
			s_ColumnWidths[2] = listViewTests.Columns[2].Width;
		}

		/// <summary>
		/// With exactly one row selected, the box shows that test's description, trimmed to this
		/// relay's part when a device node is listed. For example, "hdr ABC-1 params ABC-2" with
		/// FullRelayID "ABC-1" and RelayID "ABC" becomes "ABC-1 params ABC-2" and then "ABC-1
		/// params ". Any other selection count leaves it empty.
		/// </summary>
		private void listViewTests_SelectedIndexChanged(Object p_Target, EventArgs p_Args)
		{
			String aRuleParametersString = string.Empty;
			ListView.SelectedIndexCollection aSelectedIndices = listViewTests.SelectedIndices;
			if(1 == aSelectedIndices.Count)
			{
				FenbeRex.TestInfo aTestResult = listViewTests.Items[aSelectedIndices[0]].Tag as FenbeRex.TestInfo;
				aRuleParametersString = aTestResult.Description;
				if(m_ChangedNode != null)
				{
					FenbeRex.RelayElement aSource = m_Devices[(int)m_ChangedNode.Tag] as FenbeRex.RelayElement;
					int aStart = aRuleParametersString.IndexOf(aSource.FullRelayID());
					if(0 < aStart)
					{
						aRuleParametersString = aRuleParametersString.Substring(aStart,
							aRuleParametersString.Length - aStart);
					}
					aStart = aRuleParametersString.IndexOf(aSource.RelayID, 1);
					if(0 < aStart)
					{
						aRuleParametersString = aRuleParametersString.Substring(0, aStart);
					}
				}
			}
			buttonDelete.Enabled = 0 < aSelectedIndices.Count;
			textBoxARTTSSettings.Text = aRuleParametersString;
		}

		/// <summary>
		/// On a device's first check change, its committed table is cloned into the pending slot;
		/// the committed table exists because the rows were listed from it.
		/// </summary>
		private void listViewTests_ItemChecked(Object p_Target, ItemCheckEventArgs p_Args)
		{
			if (m_ChangedNode != null)
			{
				FenbeRex.TestInfo aChangedValue = listViewTests.Items[p_Args.Index].Tag as FenbeRex.TestInfo;
				Hashtable aChangedNode = m_ChangedTestIDStates[(int)m_ChangedNode.Tag];
				if(aChangedNode == null)
				{
					aChangedNode = m_TestIDStates[(int)m_ChangedNode.Tag].Clone() as Hashtable;
					m_ChangedTestIDStates[(int)m_ChangedNode.Tag] = aChangedNode;
				}
				// NewValue is used because ItemCheck is raised before the item's Checked state
				// changes.
				aChangedNode[aChangedValue.Index] = (p_Args.NewValue ==
					CheckState.Checked);
			}
		}

		/// <summary>
		/// Also handles OK, which closes the dialog after saving.
		/// </summary>
		private void buttonApply_Click(Object p_Target, EventArgs p_Args)
		{
			SaveTestEdits();
		}

		/// <summary>
		/// A null Label means the edit was cancelled. The first rename of a test clones it into
		/// m_ChangedTestResults, and later renames reuse that clone; the row's Tag keeps the
		/// original object.
		/// </summary>
		private void listViewTests_AfterLabelEdit(Object p_Target, LabelEditEventArgs p_Args)
		{
			if (p_Args.Label != null)
			{
				FenbeRex.TestInfo aOriginalItem = listViewTests.Items[p_Args.Item].Tag as FenbeRex.TestInfo;
				FenbeRex.TestInfo aEditItem = m_ChangedTestResults[aOriginalItem]	as FenbeRex.TestInfo;
				if(aEditItem == null)
				{
					aEditItem = aOriginalItem.Clone() as FenbeRex.TestInfo;
					m_ChangedTestResults[aOriginalItem] = aEditItem;
				}
				if(aEditItem != null)
				{
					aEditItem.TestName = p_Args.Label;
				}
			}
		}

		/// <summary>
		/// Deletes take effect in the database at once, and then the deleted IDs are detached from
		/// the shown device, or from every device when the top node is listed.
		/// </summary>
		private void buttonDelete_Click(Object p_Target, EventArgs p_Args)
		{
			DialogResult aChoice = MessageBox.Show(this, FenbeRex.ResourceText.GetText("The_selected_test_s_will_be_permanently_deleted"),
				FenbeRex.ResourceText.GetText("Confirm_Delete"), MessageBoxButtons.OKCancel);
			if (DialogResult.OK == aChoice)
			{
				ArrayList aDeletedTestIDs = new ArrayList();

				// Erase test results from disk and from local data structure
				while (0 < listViewTests.SelectedItems.Count)
				{
					FenbeRex.TestInfo aDeleteTest = listViewTests.SelectedItems[0].Tag as FenbeRex.TestInfo;
					if (aDeleteTest != null)
					{
						m_MasterDB.DeleteTest(aDeleteTest);
						aDeletedTestIDs.Add(aDeleteTest.Index);
						// Removing the row also removes it from SelectedItems, so the loop ends
						// once every selected test is handled.
						listViewTests.Items.RemoveAt(listViewTests.SelectedItems[0].Index);
						m_TestResults.Remove(aDeleteTest);
						m_ChangedTestResults.Remove(aDeleteTest);
						if (m_AllTestResults != null)
						{
							m_AllTestResults.Remove(aDeleteTest.Index);
						}
					}
				}

				if (0 < aDeletedTestIDs.Count)
				{
					if (m_ChangedNode != null)
					{
						FenbeRex.RelayElement aDevice = GetNodeDevice(m_ChangedNode) as FenbeRex.RelayElement;
						RemoveDeletedTests(aDevice, (int)m_ChangedNode.Tag, aDeletedTestIDs);
					}
					else
					{
						for (int aIndex = 0; aIndex < m_Devices.Count; aIndex++ )
						{
							FenbeRex.RelayElement aDevice = m_Devices[aIndex] as FenbeRex.RelayElement;
							if (aDevice != null)
							{
								RemoveDeletedTests(aDevice, aIndex, aDeletedTestIDs);
							}
						} // End For
					}
				}
			}
		} // End buttonDelete_Click

		/// <summary>
		/// Drops the deleted IDs from both state tables, then rewrites the device's curves only if
		/// at least one of its attached tests was deleted.
		/// </summary>
		internal void RemoveDeletedTests(FenbeRex.RelayElement aDevice, int aDeviceIndex, ArrayList aDeletedTestIDs)
		{
			Hashtable aTestStates = m_TestIDStates[aDeviceIndex];
			Hashtable aChangedTestStates = m_ChangedTestIDStates[aDeviceIndex];
			if (aDevice != null)
			{
				int aCurveChanges = 0;
				ArrayList aCleanupTestResultIDs = new ArrayList(aDevice.GetTestResultIDs());
				// Handle state changes first
				for (int aIndex = 0; aIndex < aDeletedTestIDs.Count; aIndex++)
				{
					int aTestID = (int)aDeletedTestIDs[aIndex];
					if(aTestStates != null && aTestStates.Contains(aTestID))
						aTestStates.Remove(aTestID);
					if(aChangedTestStates != null && aChangedTestStates.Contains(
						aTestID))
						aChangedTestStates.Remove(aTestID);
					int aTestIndex = aCleanupTestResultIDs.IndexOf(aTestID);

					// When test is in this element
					if (-1 < aTestIndex)
					{
						aCleanupTestResultIDs.RemoveAt(aTestIndex);
						aCurveChanges++;
					}
				}
				// aCurveChanges counts deleted IDs that were attached to this device; when it is
				// zero the device's curves stay as they are.
				if (0 < aCurveChanges)
				{
					// We need the test result objects at this point, and not
					//	their IDs
					for (int aIndex = 0; aIndex < aCleanupTestResultIDs.Count; aIndex++)
					{
						// SetTestResultCurves receives TestInfo objects here, as in SaveTestEdits,
						// so the remaining IDs are swapped for their objects. A device never shown
						// has its tests only in the full list.
						aCleanupTestResultIDs[aIndex] = m_TestResults[aCleanupTestResultIDs[aIndex]] ?? m_AllTestResults[aCleanupTestResultIDs[aIndex]];
					}
					aDevice.SetTestResultCurves(m_MasterDB, aCleanupTestResultIDs);
				} // End if
			} // End if
		} // End RemoveDeletedTests

		/// <summary>
		/// Sends the form's integer Tag as a help command number and marks the request handled;
		/// without host callbacks the default help handling runs.
		/// </summary>
		private void CRelayTestForm_HelpRequested(Object p_Target, HelpEventArgs p_Args)
		{
			if(m_StaticCallbacks != null && Tag is int)
			{
				m_StaticCallbacks.OnCommandHelp((uint)(int)Tag);
				p_Args.Handled = true;
			}
		}

		/// <summary>
		/// Shared by all instances. A width of -2 asks the list view to size the column to its
		/// header text.
		/// </summary>
		protected static int[] s_ColumnWidths = new int [] { 120, -2, -2 };
	}
}
