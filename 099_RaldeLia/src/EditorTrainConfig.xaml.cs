/*
 * Hosts the train config editor, built like the track route editor: a list of configs linked to a
 * detail view of the selected config's members, one shared callback, and one routed command whose
 * string parameter picks the action. Executed passes each action to the list or to the detail
 * view, including clipboard copy and paste for whole configs and for single members. CanExecute
 * mostly requires a config to be loaded in the detail view. For pasting it asks the list or the
 * detail view whether the clipboard can be pasted, and copying a member requires a selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace RaldeLia
{
	/// <summary>
	/// Interaction logic for EditorTrainConfig.xaml
	/// </summary>
	public partial class TrainConfigEditor : UserControl
	{
		/// <summary>
		/// Handed on to the list and the detail view, and set only by SetCallback.
		/// </summary>
		public EditorTrack.EditorTrackCallback			m_callback;
		public static string				cmdRequestSelectLibrary = "REQUEST_SELECTTRAINLIBRARY";

		public TrainConfigEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Call before any command is raised. It links the list to its detail view, gives both the
		/// callback, and adds the single command binding to the parent window.
		/// </summary>
		public void SetCallback(Window parent, EditorTrack.EditorTrackCallback callback)
		{
			m_callback = callback;
			TrainConfigList.SetDetailView(TrainConfigMembers);
			TrainConfigList.SetCallback(callback);
			TrainConfigMembers.SetCallback(callback);
			
			//Commands		http://msdn.microsoft.com/en-us/library/aa970816.aspx#Creating_New_Commands
			CommandBinding genericCommand = new CommandBinding(CommandGeneric);
			genericCommand.Executed += GenericCommand_Executed;
			genericCommand.CanExecute += GenericCommand_CanExecute;
			parent.CommandBindings.Add(genericCommand);			
		}

		/// <summary>
		/// This instance is separate from the route editor's CommandGeneric, so bindings for the
		/// two editors on one window do not answer each other's commands even where the parameter
		/// strings match.
		/// </summary>
		public static RoutedUICommand	CommandGeneric			= new RoutedUICommand();
		/// <summary>
		/// Parameter strings matched by both handlers. Copy and Paste act on whole configs, and the
		/// Member variants act on the detail view's members.
		/// </summary>
		class Commands
		{
		  public const string			New						= "Command_New";
		  public const string			Delete					= "Command_Delete";
		  public const string			Copy					= "Command_CopyConfig";
		  public const string			Paste					= "Command_PasteConfig";
		  public const string			NewMember				= "Command_NewMember";
		  public const string			DeleteMembers			= "Command_DeleteMembers";
		  public const string			CopyMember				= "Command_CopyMember";
		  public const string			PasteMember				= "Command_PasteMember";
		  public const string			MoveUpMember			= "Command_MoveUpMember";
		  public const string			MoveDownMember			= "Command_MoveDownMember";
		}
		
		void GenericCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			// A parameter is required, because ToString on a null parameter throws, and strings
			// that match no case are ignored.
			string						command					= e.Parameter.ToString();

			switch (command)
			{
				case Commands.New:
				{
					ViewModelTrainConfig		config			= ViewModelTrainConfig.NewConfig();
					AddTrainConfig(config);
				}
				break;
				
				case Commands.Delete:
				{
					if (TrainConfigMembers.MyTrainConfig != null)
					{
						DeleteTrainConfig(TrainConfigMembers.MyTrainConfig);
					}
				}
				break;
				
				case Commands.Copy:
				{
					// The clipboard work itself belongs to the list and detail view controls;
					// these cases only route the call to them.
					TrainConfigList.CopyClipboard();
				}
				break;
				
				case Commands.Paste:
				{
					TrainConfigList.PasteClipboard();
				}
				break;
				
				case Commands.NewMember:
				{
					if (TrainConfigMembers.MyTrainConfig != null)
					{
						AddNewTrainConfigMember(TrainConfigMembers.MyTrainConfig);
					}
				}
				break;
				
				case Commands.DeleteMembers:
				{
					if (TrainConfigMembers.MyTrainConfig != null)
					{
						// Selected items are gathered into a typed list, skipping any that are not
						// config members, before the delete is passed on.
						List<ViewModelTrainConfigMember>	members	= new List<ViewModelTrainConfigMember>();
						foreach (Object obj in TrainConfigMembers.TrainConfigMembers.SelectedItems)
						{
							ViewModelTrainConfigMember		member	= obj as ViewModelTrainConfigMember;
							if (member != null)
							{
								members.Add(member);
							}
						}
						
						DeleteTrainConfigMembers(TrainConfigMembers.MyTrainConfig, members);
					}
				}
				break;
				
				case Commands.CopyMember:
				{
					TrainConfigMembers.CopyClipboard();
				}
				break;
				
				case Commands.PasteMember:
				{
					TrainConfigMembers.PasteClipboard();
				}
				break;
				
				case Commands.MoveUpMember:
				{
					MoveTrainConfigMember(TrainConfigMembers.MyTrainConfig, true);
				}
				break;
				
				case Commands.MoveDownMember:
				{
					MoveTrainConfigMember(TrainConfigMembers.MyTrainConfig, false);
				}
				break;
			}
		}

		void GenericCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Starts as false, so any parameter without a case reports the command as disabled.
			bool						bCanExecute	= false;
			string						command		= e.Parameter.ToString();

			switch (command)
			{
				case Commands.New:
				{
					bCanExecute				= true;
				}
				break;
				
				case Commands.Delete:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
				
				case Commands.Copy:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
				
				case Commands.Paste:
				{
					// Paste relies only on the list's clipboard check and not on a loaded config,
					// so a config can be pasted while the detail view is empty.
					bCanExecute				= (TrainConfigList.CanPasteClipboard());
				}
				break;
				
				case Commands.NewMember:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
				
				case Commands.DeleteMembers:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
				
				case Commands.CopyMember:
				{
					// SelectedIndex is -1 when nothing is selected, so copying a member needs at
					// least one selected row.
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.SelectedIndex >= 0);
				}
				break;
				
				case Commands.PasteMember:
				{
					bCanExecute				= (TrainConfigMembers.CanPasteClipboard());
				}
				break;
				
				case Commands.MoveUpMember:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
				
				case Commands.MoveDownMember:
				{
					bCanExecute				= (TrainConfigMembers.TrainConfigMembers.DataContext != null);
				}
				break;
			}

			e.CanExecute					= bCanExecute;
		}
		
		//train config
		void AddTrainConfig(ViewModelTrainConfig route)
		{
			TrainConfigList.AddTrainConfig(route);
		}
		
		void DeleteTrainConfig(ViewModelTrainConfig route)
		{
			TrainConfigList.DeleteTrainConfig(route);
		}
		
		void DeleteTrainConfigMembers(ViewModelTrainConfig route, List<ViewModelTrainConfigMember> members)
		{
			TrainConfigList.DeleteTrainConfigMember(route, members);
		}
		
		void AddNewTrainConfigMember(ViewModelTrainConfig route)
		{
			TrainConfigList.AddNewTrainConfigMember(route);
		}
		
		/// <summary>
		/// Public so other code can find a config by id, insert members at index insertAt, or pass
		/// an updated member for position memberIndex to the detail view.
		/// </summary>
		public ViewModelTrainConfig FindTrainConfig(ulong id)
		{
			return TrainConfigList.FindTrainConfig(id);
		}
		
		public void InsertTrainConfigMember(ViewModelTrainConfig route, int insertAt, List<ViewModelTrainConfigMember> members)
		{
			TrainConfigList.InsertTrainConfigMember(route, insertAt, members);
		}
		
		public void UpdateLibrary(int memberIndex, ViewModelTrainConfigMember member)
		{
			TrainConfigMembers.UpdateLibrary(memberIndex, member);
		}

		void MoveTrainConfigMember(ViewModelTrainConfig config, bool up)
		{
			// Only the first selected member moves. Selecting it again afterwards makes the
			// selection follow it, so a repeated move shifts the same member.
			if (TrainConfigMembers.MyTrainConfig != null && TrainConfigMembers.TrainConfigMembers.SelectedItems.Count > 0)
			{
				ViewModelTrainConfigMember member = TrainConfigMembers.TrainConfigMembers.SelectedItems[0] as ViewModelTrainConfigMember;
				member.MoveModel(config, up);
				TrainConfigMembers.TrainConfigMembers.SelectedItem = member;
			}
		}
	}
}
