/*
 * Wraps a data object holding the pattern library file name, first day of week, a help interface
 * pointer, a profile list and a save flag, and exposes them through simple forwarding getters and
 * setters. RunEditor and QuickPick each open a pattern library from the stored file name, give it
 * and a ProfileLibraryEditorEx dialog the same help pointer, load the profile list and show the
 * dialog. RunEditor turns the dialog result into the save flag, while QuickPick returns the chosen
 * profile's name. Dispose releases the data object.
 */
using System;
using System.Collections;

using ObveRio;
using RenvaRex;

namespace ZalsaZo
{
	//------------------------------------------------------------
	// CProfileLibrary_CLR
	//------------------------------------------------------------
	public class CProfileLibrary_CLR : IDisposable
	{
		/// <summary>
		/// Holds all state; privateDispose sets it to null, so any later call to a forwarding
		/// member throws NullReferenceException.
		/// </summary>
		private CProfileLibrary_data_CLR m_data;

		/// <summary>
		/// Only the file name is set here; the other settings keep the data object's defaults until
		/// their setters run.
		/// </summary>
		public CProfileLibrary_CLR(string patternLibraryFileName)
		{
			CProfileLibrary_data_CLR data = new CProfileLibrary_data_CLR();
			m_data = data;
			data.m_patternLibraryFileName = patternLibraryFileName;
		}

		//--------------------------------------------------------
		// Dispose stuff.
		//--------------------------------------------------------
		private void privateDispose()
		{
			CProfileLibrary_data_CLR data = m_data;

			if (data != null)
			{
				// The cast yields null when the data object does not implement IDisposable, and
				// the Dispose call is then skipped.
				IDisposable disposable = data as IDisposable;

				if (disposable != null)
				{
					disposable.Dispose();
				}

				// Clearing the field makes a second Dispose do nothing, because the null check
				// above then fails.
				m_data = null;
			}
		}

		//--------------------------------------------------------
		public void SetPatternLibraryName(string newName)
		{
			m_data.m_patternLibraryFileName = newName;
		}

		//--------------------------------------------------------
		public string GetPatternLibraryName()
		{
			return m_data.m_patternLibraryFileName;
		}

		//--------------------------------------------------------
		public void SetFirstDayOfWeek(Int32 weekBegin)
		{
			m_data.m_firstDayOfWeek = weekBegin;
		}

		//--------------------------------------------------------
		public Int32 GetFirstDayOfWeek()
		{
			return m_data.m_firstDayOfWeek;
		}

		//--------------------------------------------------------
		unsafe public IOTIHelpInterface* HelpSource()
		{
			return m_data.m_helpInterface;
		}

		//--------------------------------------------------------
		unsafe public void HelpSource(IOTIHelpInterface* helpInterface)
		{
			m_data.m_helpInterface = helpInterface;
		}

		//--------------------------------------------------------
		public void ClearProfileList()
		{
			m_data.ClearProfileList();
		}

		//--------------------------------------------------------
		public void AddProfileToList(CLoadProfileData lpd)
		{
			m_data.AddProfileToList(lpd);
		}

		//--------------------------------------------------------
		public bool ShouldSaveProfiles()
		{
			return m_data.m_shouldSave;
		}

		//--------------------------------------------------------
		public ArrayList GetEditedProfiles()
		{
			return m_data.m_profiles;
		}

		//--------------------------------------------------------
		unsafe public void RunEditor(bool canEdit)
		{
			CProfileLibrary_data_CLR data = m_data;
			ArrayList profileData = data.m_profiles;

			// With no profile list, no dialog is shown and m_shouldSave keeps whatever value it
			// had before.
			if (profileData != null)
			{
				CPatternLibrary_CLR patternLibrary
					= new CPatternLibrary_CLR(data.m_patternLibraryFileName);

				patternLibrary.HelpSource(m_data.m_helpInterface);

				ProfileLibraryEditorEx editor = new ProfileLibraryEditorEx();
				editor.HelpInterface(m_data.m_helpInterface);
				editor.CanEdit(canEdit);
				editor.SetPatternLibrary(patternLibrary);
				editor.SetConfirmChanges(m_data.m_confirmChanges);
				editor.SetData(profileData);

				// The flag becomes true only when the user pressed OK and the editor reports a
				// change; Cancel, or OK with no change, resets it to false even if an earlier run
				// had set it.
				if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK
							&& editor.HaveAlteredSomething())
				{
					m_data.m_shouldSave = true;
				}
				else
				{
					m_data.m_shouldSave = false;
				}
			}
		}

		//--------------------------------------------------------
		unsafe public string QuickPick()
		{
			string profileName = null;

			CProfileLibrary_data_CLR data = m_data;
			ArrayList profileData = data.m_profiles;

			// With no profile list the method returns null without showing a dialog.
			if (profileData != null)
			{
				CPatternLibrary_CLR patternLibrary
					= new CPatternLibrary_CLR(data.m_patternLibraryFileName);

				patternLibrary.HelpSource(m_data.m_helpInterface);

				ProfileLibraryEditorEx editor = new ProfileLibraryEditorEx();
				editor.HelpInterface(m_data.m_helpInterface);
				// Editing is turned off, so the same dialog serves only to pick a profile.
				editor.CanEdit(false);
				editor.SetPatternLibrary(patternLibrary);
				editor.SetConfirmChanges(m_data.m_confirmChanges);
				editor.SetData(profileData);

				// A name is returned only when the user pressed OK and a profile was selected;
				// otherwise profileName stays null.
				if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					CLoadProfileData lpd = editor.LastProfileSelected();

					if (lpd != null)
					{
						profileName = lpd.GzalsaZoName();
					}
				}
			}

			return profileName;
		}

		#region IDisposable members
		//--------------------------------------------------------
		protected virtual void Dispose(bool disposing)
		{
			// Cleanup runs only when called with true, as Dispose() does.
			if (disposing)
			{
				privateDispose();
			}
		}

		//--------------------------------------------------------
		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime that no finalizer needs to run for this object, since cleanup has
			// already been done.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
