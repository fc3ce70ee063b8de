/*
 * Hosts the track route editor: a list of routes paired with a detail view that shows the selected
 * route's members, all sharing one callback. SetCallback links the list to the detail view and
 * registers a single routed command on the parent window. Every action raises that command with a
 * string parameter, and two handlers switch on that string. Executed takes the route shown in the
 * detail view and passes the work to the list control, or for tool requests sends the callback a
 * command string with the route id. CanExecute enables most actions only while the detail view has
 * a data context.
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
	/// Interaction logic for EditorTrackRoute.xaml
	/// </summary>
	public partial class TrackRouteEditor : UserControl
	{
		/// <summary>
		/// Stays null until SetCallback runs, so the tool requests in GenericCommand_Executed
		/// depend on that call having happened first.
		/// </summary>
		public EditorTrack.EditorTrackCallback			m_callback;

		public TrackRouteEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must run after construction and before any command is raised, because it is the only
		/// place the binding is added to the parent's CommandBindings, so that commands from
		/// anywhere in that window reach these handlers; each call adds one more binding.
		/// </summary>
		public void SetCallback(Window parent, EditorTrack.EditorTrackCallback callback)
		{
			m_callback = callback;
			
			//event subscription/callbacks
			TrackRouteList.SetDetailView(TrackRouteMembers);
			// The list gets the detail view first so that selecting a route can fill it, and then
			// the list and the detail view get the same callback.
			TrackRouteList.SetCallback(callback);
			TrackRouteMembers.SetCallback(callback);
			
			//Commands		http://msdn.microsoft.com/en-us/library/aa970816.aspx#Creating_New_Commands
			CommandBinding genericCommand = new CommandBinding(CommandGeneric);
			genericCommand.Executed += GenericCommand_Executed;
			genericCommand.CanExecute += GenericCommand_CanExecute;
			parent.CommandBindings.Add(genericCommand);			
		}

		/// <summary>
		/// Command strings sent through the callback; the two tool requests pair them with the
		/// route id as text.
		/// </summary>
		public static string			cmdOnTrackRouteSelected = "ON_TRACKROUTESELECTED";
		public static string			cmdOnTrackRouteMemberSelected = "ON_TRACKROUTEMEMBERSELECTED";
		public static string			cmdRequestTrackRouteTool = "REQUEST_TRACKROUTETOOL";
		public static string			cmdRequestTrackRouteRepairTool = "REQUEST_TRACKROUTEREPAIRTOOL";
		
		//Commands
		public static RoutedUICommand	CommandGeneric			= new RoutedUICommand();
		/// <summary>
		/// Parameter values that both handlers switch on. The train config editor uses some of the
		/// same strings, but each editor has its own CommandGeneric instance, so their bindings
		/// stay separate.
		/// </summary>
		private class Commands
		{
		  public const string			New						= "Command_New";
		  public const string			Copy					= "Command_Copy";
		  public const string			Paste					= "Command_Paste";
		  public const string			TrackSelect				= "Command_TrackSelect";
		  public const string			TrackRepair				= "Command_TrackRepair";
		  public const string			Delete					= "Command_Delete";
		  public const string			DeleteMembers			= "Command_DeleteMembers";
		  public const string			NewMember				= "Command_NewMember";
		  public const string			MoveUpMember			= "Command_MoveUpMember";
		  public const string			MoveDownMember			= "Command_MoveDownMember";
		  public const string			MoveUpRoute				= "Command_MoveUpRoute";
		  public const string			MoveDownRoute			= "Command_MoveDownRoute";
		}
		
		void GenericCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			// A parameter is required, because ToString on a null parameter throws. Strings not
			// listed in Commands match no case and do nothing.
			string						command					= e.Parameter.ToString();

			switch (command)
			{
				case Commands.New:
				{
					ViewModelTrackRoute	route					= ViewModelTrackRoute.NewRoute();
					AddTrackRoute(route);
				}
				break;
				
				case Commands.Copy:
				{
					MessageBox.Show("Copy?");
				}
				break;
				
				case Commands.Paste:
				{
					MessageBox.Show("Paste?");
				}
				break;
				
				case Commands.TrackSelect:
				{
					if (TrackRouteMembers.MyTrackRoute != null)
					{
						// The id is sent as text, so an id of 42 becomes "42" and the receiver has
						// to parse it back.
						m_callback.OnCommand(cmdRequestTrackRouteTool, Convert.ToString(TrackRouteMembers.MyTrackRoute.Id));
					}
				}
				break;
				
				case Commands.TrackRepair:
				{
					if (TrackRouteMembers.MyTrackRoute != null)
					{
						m_callback.OnCommand(cmdRequestTrackRouteRepairTool, Convert.ToString(TrackRouteMembers.MyTrackRoute.Id));
					}
				}
				break;
				
				case Commands.Delete:
				{
					if (TrackRouteMembers.MyTrackRoute != null)
					{
						DeleteTrackRoute(TrackRouteMembers.MyTrackRoute);
					}
				}
				break;
				
				case Commands.DeleteMembers:
				{
					if (TrackRouteMembers.MyTrackRoute != null)
					{
						// Selected items are copied into a typed list before deletion, skipping
						// any that are not route members, so the list handed on does not change
						// when the selection does.
						List<ViewModelTrackRouteMember>	members	= new List<ViewModelTrackRouteMember>();
						foreach (Object obj in TrackRouteMembers.TrackRouteMembers.SelectedItems)
						{
							ViewModelTrackRouteMember	member	= obj as ViewModelTrackRouteMember;
							if (member != null)
							{
								members.Add(member);
							}
						}
						
						DeleteTrackRouteMembers(TrackRouteMembers.MyTrackRoute, members);
					}
				}
				break;
				
				case Commands.NewMember:
				{
					if (TrackRouteMembers.MyTrackRoute != null)
					{
						AddNewTrackRouteMember(TrackRouteMembers.MyTrackRoute);
					}
				}
				break;
				
				case Commands.MoveUpMember:
				{
					// The checks for a loaded route and a selection happen inside
					// MoveTrackRouteMember.
					MoveTrackRouteMember(TrackRouteMembers.MyTrackRoute, true);
				}
				break;
				
				case Commands.MoveDownMember:
				{
					MoveTrackRouteMember(TrackRouteMembers.MyTrackRoute, false);
				}
				break;
				
				case Commands.MoveUpRoute:
				{
					MoveTrackRoute(TrackRouteMembers.MyTrackRoute, true);
				}
				break;
				
				case Commands.MoveDownRoute:
				{
					MoveTrackRoute(TrackRouteMembers.MyTrackRoute, false);
				}
				break;
			}
		}

		void GenericCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Starts as false, so Copy, Paste and any unknown parameter, none of which has a case
			// here, report the command as disabled.
			bool						bCanExecute	= false;
			string						command		= e.Parameter.ToString();

			switch (command)
			{
				case Commands.New:
				{
					bCanExecute				= true;
				}
				break;
				
				case Commands.TrackSelect:
				{
					// A non-null DataContext on the member list means a route is loaded in the
					// detail view, and this same test gates every route-level and member-level
					// action except New.
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.TrackRepair:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.Delete:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.DeleteMembers:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.NewMember:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.MoveUpMember:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.MoveDownMember:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.MoveUpRoute:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
				
				case Commands.MoveDownRoute:
				{
					bCanExecute				= (TrackRouteMembers.TrackRouteMembers.DataContext != null);
				}
				break;
			}

			e.CanExecute					= bCanExecute;
		}
		
		
		/// <summary>
		/// These thin wrappers pass each action to the list control.
		/// </summary>
		void AddTrackRoute(ViewModelTrackRoute route)
		{
			TrackRouteList.AddTrackRoute(route);
		}
		
		void DeleteTrackRoute(ViewModelTrackRoute route)
		{
			TrackRouteList.DeleteTrackRoute(route);
		}
		
		void DeleteTrackRouteMembers(ViewModelTrackRoute route, List<ViewModelTrackRouteMember> members)
		{
			TrackRouteList.DeleteTrackRouteMember(route, members);
		}
		
		void AddNewTrackRouteMember(ViewModelTrackRoute route)
		{
			TrackRouteList.AddNewTrackRouteMember(route);
		}
		
		void MoveTrackRouteMember(ViewModelTrackRoute route, bool up)
		{
			// Only the first selected member moves, even when several are selected. Setting
			// SelectedItem afterwards replaces the selection with that one member, so the
			// selection follows it and a repeated move shifts the same member.
			if (TrackRouteMembers.MyTrackRoute != null && TrackRouteMembers.TrackRouteMembers.SelectedItems.Count > 0)
			{
				ViewModelTrackRouteMember member = TrackRouteMembers.TrackRouteMembers.SelectedItems[0] as ViewModelTrackRouteMember;
				member.MoveModel(route, up);
				TrackRouteMembers.TrackRouteMembers.SelectedItem = member;
			}
		}
		
		void MoveTrackRoute(ViewModelTrackRoute route, bool up)
		{
			TrackRouteList.MoveTrackRoute(route, up);
		}
		
		/// <summary>
		/// Public so other code can look up a route by id, or insert members into a route at index
		/// insertAt, through the list control.
		/// </summary>
		public ViewModelTrackRoute FindTrackRoute(ulong id)
		{
			return TrackRouteList.FindTrackRoute(id);
		}
		
		public void InsertTrackRouteMember(ViewModelTrackRoute route, int insertAt, List<ViewModelTrackRouteMember> members)
		{
			TrackRouteList.InsertTrackRouteMember(route, insertAt, members);
		}
	}
}
