/*
 * Hosts a WPF element tree, loaded from a XAML file, inside a Windows Forms window. It passes
 * value reads, writes and log calls from that content on to an ITagResolver. On Load it builds the
 * tag regex and its evaluators, loads any extra assemblies, parses the file into an ElementHost,
 * and walks the tree to register every control that implements the runtime control interface. The
 * Signal methods move onto the UI thread before they touch the form. Once the form closes, the
 * haveClosed flag and a null resolver turn later calls into no-ops or default results.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Markup;

namespace PelleDex
{
	public class OnlineForm : Form, ZalbeTec.LordelinRtCallbackInterface
	{
		#region Private data variables
		private System.Windows.Forms.Panel containerPanel;
	    private System.ComponentModel.Container components;
		private System.Windows.Forms.Integration.ElementHost elementHost;
		/// <summary>
		/// Runtime controls found by CheckForLordelinControls, each held once; SignalUpdate is
		/// forwarded to every entry.
		/// </summary>
		private ArrayList lordelinChildren;
		/// <summary>
		/// The tag regex and the three evaluators stay null until OnlineForm_Load builds them from
		/// a file that exists.
		/// </summary>
		private Regex tagRegex;
		private MatchEvaluator evalDelegate;
		private MatchEvaluator compNameDelegate;
		private MatchEvaluator varNameDelegate;
		private bool inLoad;
		#endregion Private data variables
		
		#region Public member variables
		public string xamlFilePath;
		public string additionalAssemblies;
		public string titleFormatText;
		public System.Drawing.Size lastChangedSize;
		/// <summary>
		/// Starts at int.MinValue on both axes, which HaveInitialLocation reads as "no location
		/// given".
		/// </summary>
		public System.Drawing.Point initialLocation;
		public bool haveShown;
		public bool haveClosed;
		public bool verbose;
		public ITagResolver resolver;
		#endregion Public member variables
		
		#region OnlineForm Constructor & Dispose
		/// <summary>
		/// Sets the safe defaults that callers may overwrite through the public fields before the
		/// form is shown; the regex is built later, in OnlineForm_Load.
		/// </summary>
		public OnlineForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			try
			{
				InitializeComponent();
				this.xamlFilePath = string.Empty;
				this.elementHost = new System.Windows.Forms.Integration.ElementHost();
				this.elementHost.Dock = DockStyle.Fill;
				this.containerPanel.Controls.Add(this.elementHost);
				this.lordelinChildren = new ArrayList();
				this.tagRegex = null;
				this.evalDelegate = null;
				this.resolver = null;
				this.inLoad = false;
				this.haveShown = false;
				this.haveClosed = false;
				this.verbose = false;
				System.Drawing.Size minimumSize = new System.Drawing.Size(0, 0);
				this.lastChangedSize = minimumSize;
				System.Drawing.Point minPos = new System.Drawing.Point(int.MinValue, int.MinValue);
				this.initialLocation = minPos;
				this.varNameDelegate = null;
			}
			catch (Exception)
			{
				// If any setup step throws, the half-built form is disposed before the exception
				// is passed on, so no window handle or panel is left behind.
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Releases the designer container and the child list and drops the regex and evaluator
		/// references; called only from Dispose(true).
		/// </summary>
		private void ResetMemberVariables()
		{
			if (components != null) {
				components.Dispose();
			}
			if (this.lordelinChildren != null)
			{
				this.lordelinChildren.Clear();
				var disposeClass = this.lordelinChildren as IDisposable;
				if (null != disposeClass)
				{
					disposeClass.Dispose();
				}
				this.lordelinChildren = null;
			}
			if (this.tagRegex != null)
			{
				var disposeClass = tagRegex as IDisposable;
				if (null != disposeClass)
				{
					disposeClass.Dispose();
				}
				tagRegex = null;
			}
			if (null != evalDelegate)
			{
				this.evalDelegate = null;
			}
			if (null != varNameDelegate)
			{
				this.varNameDelegate = null;
			}
		}
		
		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineForm));
			this.containerPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// containerPanel
			// 
			resources.ApplyResources(this.containerPanel, "containerPanel");
			this.containerPanel.Name = "containerPanel";
			// 
			// OnlineForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.containerPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnlineForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OnlineForm_Load);
			this.SizeChanged += new System.EventHandler(this.OnlineForm_SizeChanged);
			this.Activated += new System.EventHandler(this.OnlineForm_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineForm_FormClosed);
			this.ResumeLayout(false);
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool isDisposing)
		{
			// Managed members are released only on an explicit dispose; the finalizer path goes
			// straight to the base class.
			if (isDisposing)
			{
				try
				{
					this.ResetMemberVariables();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion OnlineForm Constructor & Dispose
		#region General methods, properties and helper functions
		/// <summary>
		/// A coordinate counts as set only if both are above -2000; the int.MinValue default fails,
		/// while (-100, 50) passes and is applied in OnlineForm_Load.
		/// </summary>
		public bool HaveInitialLocation()
		{
			if (initialLocation.X > -2000 && initialLocation.Y > -2000)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// For "[[tag:Pump1|Flow|F2]]" the resolver gets ("tag", "Pump1", "Flow", "F2"); with no
		/// resolver the tag text is returned unchanged.
		/// </summary>
		public virtual string ProcessOneMatch(Match match)
		{
			string result = string.Empty;
			string first = match.Groups[1].Value;
			string name = match.Groups[2].Value;
			string var = match.Groups[3].Value;
			string fmt = match.Groups[4].Value;
			if (null != this.resolver)
			{
				result = this.resolver.ResolveTag(first, name, var, fmt);
			}
			else
			{
				result = match.Value;
			}
			return result;
		}
		
		/// <summary>
		/// Used with Regex.Replace, so each tag is replaced by its component group while text
		/// outside any tag stays as it is.
		/// </summary>
		public virtual string ProcessCompName(Match match)
		{
			string compName = match.Groups[2].Value;
			return compName;
		}
		
		public virtual string ProcessVarName(Match match)
		{
			string varName = match.Groups[3].Value;
			return varName;
		}
		
		/// <summary>
		/// Null input gives an empty string; with no resolver, "Tank" comes back as "*Tank*" so
		/// that unresolved text can be seen on screen.
		/// </summary>
		public virtual string ResolveTags(string tagStr)
		{
			string result = string.Empty;
			if (null != tagStr)
			{
				if (null != this.resolver)
				{
					result = this.tagRegex.Replace(tagStr, this.evalDelegate);
				 }
				 else
				 {
					const string star = "*";
					result = star + tagStr + star;
				 }
			}
			return result;
		}
		
		/// <summary>
		/// Each proxy below returns a fixed default when no resolver is attached (NaN,
		/// int.MinValue, 0, false or empty), so callers can tell "no data" from a real value.
		/// </summary>
		public virtual double GetTagFloat(string component, string varName)
		{
			double result = double.NaN;
			if (null != this.resolver)
			{
				result = this.resolver.GetTagFloat(component, varName);
			}
			return result;
		}
		
		public virtual int GetTagInt(string component, string varName)
		{
			int result = int.MinValue;
			if (null != this.resolver)
			{
				result = this.resolver.GetTagInt(component, varName);
			}
			return result;
		}
		
		public virtual UInt16 GetTagClassicOpcQuality(string component, string varName)
		{
			UInt16 result = 0;
			if (null != this.resolver)
			{
				result = this.resolver.GetTagClassicOpcQuality(component, varName);
			}
			return result;
		}

		public virtual double GetPropFloat(string component, string varName)
		{
			double result = double.NaN;
			if (null != this.resolver)
			{
				result = this.resolver.GetPropFloat(component, varName);
			}
			return result;
		}
		
		public virtual int GetPropInt(string component, string varName)
		{
			int result = int.MinValue;
			if (null != this.resolver)
			{
				result = this.resolver.GetPropInt(component, varName);
			}
			return result;
		}
		
		public virtual string GetPropString(string component, string varName)
		{
			string result = string.Empty;
			// This one key is answered locally even without a resolver: it gives the folder of the
			// loaded XAML file.
			if (("lordelin-system" == component) && ("xaml-path" == varName))
			{
				result = System.IO.Path.GetDirectoryName(this.xamlFilePath);
			}
			else if (null != this.resolver)
			{
				result = this.resolver.GetPropString(component, varName);
			}
			return result;
		}

		public virtual string GetTemplateValue(string varName)
		{
			string result = string.Empty;
			if (null != this.resolver)
			{
				result = this.resolver.GetTemplateValue(varName);
			}
			return result;
		}

		public virtual void LogMessage(string msg)
		{
			if (null != this.resolver)
			{
				this.resolver.LogMessage(msg);
			}
		}
		
		public virtual bool SetReportTagFloat(string component, string varName, double value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetReportTagFloat(component, varName, value);
			}
			return result;
		}
		
		public virtual bool SetReportTagDigital(string component, string varName, int value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetReportTagDigital(component, varName, value);
			}
			return result;
		}
		
		public virtual bool SetControlTagFloat(string component, string varName, double value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetControlTagFloat(component, varName, value);
			}
			return result;
		}
		
		public virtual bool SetControlTagDigital(string component, string varName, int value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetControlTagDigital(component, varName, value);
			}
			return result;
		}

		public virtual bool SetPinnedTagValueFloat(string compName, string varName, bool wantToPin, double value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetPinnedTagValueFloat(compName, varName, wantToPin, value);
			}
			return result;
		}

		public virtual bool SetPinnedTagValueDigital(string compName, string varName, bool wantToPin, int value)
		{
			bool result = false;
			if (null != this.resolver)
			{
				result = this.resolver.SetPinnedTagValueDigital(compName, varName, wantToPin, value);
			}
			return result;
		}

		public virtual string GetCompName()
		{
			string result = string.Empty;
			if (null != this.resolver)
			{
				result = this.resolver.GetCompName();
			}
			return result;
		}
		/// <summary>
		/// For "[[tag:Pump1|Flow]]" the two replacements give compName "Pump1" and varName "Flow";
		/// with a null tagStr both stay empty before the resolver is asked.
		/// </summary>
		public virtual SolidColorBrush GetColorBasedOnAlarm(string tagStr)
		{
			string compName;
			string varName;
			compName = string.Empty;
			varName = string.Empty;
			if (null == this.resolver)
			{
				return null;
			}
			if ((null != tagStr) && (null != this.resolver))
			{
				compName = this.tagRegex.Replace(tagStr, this.compNameDelegate);
				varName = this.tagRegex.Replace(tagStr, this.varNameDelegate);
			}
			return this.resolver.GetColorBasedOnAlarm(compName, varName);
		}
		public virtual void InvokeExternalToolProgram(string commandString, string menuOrButtonText)
		{
			if (null != this.resolver)
			{
				this.resolver.InvokeExternalToolProgram(commandString, menuOrButtonText);
			}
		}

		//Implement the interface that LordelinRt uses to communicate with
		//this object.
		public void SignalUpdate()
		{
			// Once the form has closed, later calls from the runtime are ignored, so a disposed
			// control is never invoked.
			if (this.haveClosed)
			{
				return;
			}
			// Before the form has finished loading, updates go through only in verbose mode.
			if (!(this.haveShown || this.verbose))
			{
				return;
			}
			if (this.containerPanel.InvokeRequired)
			{
				SignalUpdateCallback d = new SignalUpdateCallback(SignalUpdate);
				// BeginInvoke queues the update and returns at once, so the calling thread does
				// not wait for the controls to redraw.
				this.BeginInvoke(d);
			}
			else
			{
				foreach (ZalbeTec.LordelinRtControlInterface oturtCtrl in this.lordelinChildren)
				{
					oturtCtrl.SignalUpdate();
				}
				// The title is rebuilt from its tag template on each update, so it follows the
				// live values.
				if (!string.IsNullOrEmpty(this.titleFormatText))
				{
					this.Text = ResolveTags(this.titleFormatText);
				}
			}
		}
		
		public void SignalShouldClose()
		{
			if (this.haveClosed)
			{
				return;
			}
			if (this.containerPanel.InvokeRequired)
			{
				SignalShouldCloseCallback d = new SignalShouldCloseCallback(SignalShouldClose);
				// Invoke blocks until Close has run on the UI thread.
				this.Invoke(d);
			}
			else
			{
				Close();
			}
		}
		
		public void SignalActivate()
		{
			if (this.haveClosed)
			{
				return;
			}
			if (this.containerPanel.InvokeRequired)
			{
				SignalActivateCallback d = new SignalActivateCallback(SignalActivate);
				this.Invoke(d);
			 }
			 else
			 {
				// The window is made visible and restored from minimized before activation, so it
				// actually comes to the front.
				this.Visible = true;
				if (this.WindowState == FormWindowState.Minimized)
				{
					this.WindowState = FormWindowState.Normal;
				}
				Activate();
			}
		}
		
		public void SignalSetLocation(ValueType newLoc)
		{
			if (this.haveClosed)
			{
				return;
			}
			if (this.containerPanel.InvokeRequired)
			{
				SignalSetLocationCallback d = new SignalSetLocationCallback(SignalSetLocation);
				// The boxed location is passed through the invoke argument array and unboxed on
				// the UI thread.
				object[] args = new object[1];
				args[0] = newLoc;
				this.Invoke(d, args);
			}
			else
			{
				// The boxed value must be a System.Drawing.Point; any other value type makes this
				// cast throw InvalidCastException.
				Location = (System.Drawing.Point) newLoc;
			}
		}
		
		/// <summary>
		/// Walks the tree depth-first through panel children, ContentControl content and
		/// ItemsControl items. Each node that implements the control interface is registered once
		/// and given this form as its callback.
		/// </summary>
		private void CheckForLordelinControls(UIElement root)
		{
			if (typeof(ZalbeTec.LordelinRtControlInterface).IsInstanceOfType(root))
			{
				ZalbeTec.LordelinRtControlInterface child = (ZalbeTec.LordelinRtControlInterface) root;
				if (!(this.lordelinChildren.Contains(child)))
				{
					child.SetCallback (this);
					this.lordelinChildren.Add(child);
				}
			}
			if (typeof(System.Windows.Controls.Panel).IsInstanceOfType(root))
			{
				foreach (UIElement element in ((System.Windows.Controls.Panel)root).Children)
				{
					CheckForLordelinControls(element);
				}
			}
			if (typeof(System.Windows.Controls.ContentControl).IsInstanceOfType(root))
			{
				object subElement = ((System.Windows.Controls.ContentControl)root).Content;
				if (typeof(UIElement).IsInstanceOfType(subElement))
				{
					UIElement element = (UIElement) subElement;
					CheckForLordelinControls(element);
				}
			}
			if (typeof(System.Windows.Controls.ItemsControl).IsInstanceOfType(root))
			{
				foreach(object item in ((System.Windows.Controls.ItemsControl)root).Items)
				{
					var elementInItem = item as UIElement;
					if (null != elementInItem)
					{
						CheckForLordelinControls(elementInItem);
					}
					else
					{
						// Items that are not UIElements cannot be walked, but they are still
						// registered if they implement the control interface themselves.
						var lordelinChild = item as ZalbeTec.LordelinRtControlInterface;
						if ((null != lordelinChild) && (!this.lordelinChildren.Contains(lordelinChild)))
						{
							lordelinChild.SetCallback (this);
							this.lordelinChildren.Add(lordelinChild);
						}
					}
				}
			}
		}
		#endregion General methods, properties and helper functions

		#region Event handlers
		void OnlineForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.haveClosed = true;
			if (null != this.resolver)
			{
				// The resolver is cleared before FormClosed is called on it, so any call made back
				// into this form during that notification gets the no-resolver defaults.
				ITagResolver tr = this.resolver;
				this.resolver = null;
				tr.FormClosed(this);
			}
		}
		
		void OnlineForm_Load(object sender, EventArgs e)
		{
			// haveShown becomes true only after the whole load succeeds; the finally block reads
			// it to decide whether to close the form.
			this.haveShown = false;
			// Open the Xaml file and load the control.
			if (string.IsNullOrEmpty(this.xamlFilePath))
			{
				// The two early returns happen before the try, so a missing path or file is only
				// logged and the form stays open, empty.
				LogMessage("No XAML file specified.");
				return;
			}
			else if (!System.IO.File.Exists(this.xamlFilePath))
			{
				LogMessage (string.Format("\"{0}\" does not exist", this.xamlFilePath));
				return;
			}
			// Matches "[[first:name|var]]" with an optional "|fmt" part: first and var are word
			// characters, name is any run of characters without '|', and fmt runs up to the first
			// ']'.
			const string tagPattern = @"\[\[(\w+):([^|]*)\|(\w+)(?:\|([^\]]+))?\]\]";
			this.tagRegex = new Regex(tagPattern, RegexOptions.Compiled);
			this.evalDelegate = new MatchEvaluator(this.ProcessOneMatch);
			this.compNameDelegate = new MatchEvaluator(this.ProcessCompName);
			this.varNameDelegate = new MatchEvaluator(this.ProcessVarName);
			LogMessage(string.Format("Loading \"{0}\"", this.xamlFilePath));
			System.IO.FileStream infile = null;
			try
			{
				if (!string.IsNullOrEmpty(this.additionalAssemblies))
				{
					// Splits on both CR and LF, so a CRLF line end gives an empty entry, which is
					// skipped; past 100 pieces the remainder stays in the last entry.
					string[] asmLines = this.additionalAssemblies.Split(new char[]{'\n', '\r'}, 100);
					for (int i = 0; i < asmLines.Length; i++)
					{
						var firstAsm = asmLines[i];
						if (!(string.IsNullOrEmpty(firstAsm)))
						{
							// Each non-empty line is read as an assembly display name and loaded
							// before the XAML is parsed, so types named in the markup can be
							// resolved.
							var asmName = new AssemblyName(firstAsm);
							Assembly.Load(asmName);
						}
					}
				}
				// This loads all the telerik stuff, independent of whether or
				// not any specific gauge got loaded
				infile = System.IO.File.OpenRead(this.xamlFilePath);
				Assembly.Load("Telerik.Windows.Controls.DataVisualization");
				// The file's root element must be a UIElement; any other root type throws here and
				// ends in the catch.
				UIElement newElement = (UIElement) XamlReader.Load(infile);
				this.elementHost.Child = newElement;
				CheckForLordelinControls(newElement);
				if (this.verbose)
				{
					LogMessage(string.Format("Found {0} Lordelin controls",
					                         this.lordelinChildren.Count));
				}
				if (this.HaveInitialLocation())
				{
					// A location given before the form loaded is applied only once the content has
					// been built.
					this.Location = this.initialLocation;
				}
				// Form has successfully been initialized, can show it now
				SignalUpdate();
				this.haveShown = true;
			}
			catch (Exception x)
			{
				// Any failure in assembly loading, parsing or the tree walk is logged rather than
				// thrown out of the Load event.
				LogMessage(x.Message);
			}
			finally
			{
				if (infile != null)
				{
					infile.Dispose();
				}
				// A load that did not complete closes the form, which sets haveClosed and tells
				// the resolver through OnlineForm_FormClosed.
				if (!this.haveShown)
				{
					Close();
				}
			}
		}
		
		void OnlineForm_Activated(object sender, EventArgs e)
		{
			// Each activation refreshes the controls and the title with current values.
			SignalUpdate();
		}

		void OnlineForm_SizeChanged(object sender, EventArgs e)
		{
			// The latest size is recorded only while inLoad is false.
			if (!inLoad)
			{
				System.Drawing.Size minSize = this.Size;
				this.lastChangedSize = minSize;
			}
		}
		#endregion Event handlers
	}
}
