/*
 * Implements the PowerPoint COM add-in entry point, covering both the host lifecycle interface and
 * ribbon extensibility. OnConnection keeps the PowerPoint application object, which the ribbon
 * click handlers pass to PowerPointTools. GetCustomUI supplies ribbon markup read from a file, and
 * Office then calls getRibbon, getLogo, getLabel, getSupertip and getPressed with control ids from
 * that markup. The configuration handlers load and save the default PowerPoint configuration
 * through ConfigurationUtility, and after editing or restoring they invalidate the stored ribbon
 * object so the automatic-mode toggle rereads its state. Apart from getPressed, getRibbon and the
 * refresh method, every callback catches exceptions and reports them in a message box.
 */
using Extensibility;
using CaldeBex.Utility;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using System.Windows.Forms;
using System;
using System.IO;
using O2007=Microsoft.Office.Core;

namespace CaldeBex.PowerPoint
{
	/// <summary>
	///   The object for implementing an Add-in.
	/// </summary>
	[ProgId("VelleRel.Connect")]
	[Guid("5FE87B5C-60A8-4A77-83AA-1888377194F8")]
	public class Connect : IDTExtensibility2, IRibbonExtensibility
	{
		/// <summary>
		/// Host application object received in OnConnection and passed to each PowerPointTools call
		/// in the click handlers. It is set back to null in OnDisconnection to drop the reference.
		/// </summary>
		private Microsoft.Office.Interop.PowerPoint.Application PowerPointApplication;
		private object CaldeBexForPowerPointInstance;
		/// <summary>
		/// Ribbon object received through getRibbon; it stays null until then.
		/// button_refreshAutoConfiguration needs it set, because it calls InvalidateControl on it
		/// directly.
		/// </summary>
		private O2007.IRibbonUI ribbon;

		/// <summary>
		///		Implements the constructor for the Add-in object.
		/// </summary>
		public Connect()
		{
		}

		/// <summary>
		///      Implements the OnConnection method of the IDTExtensibility2 interface.
		///      Receives notification that the Add-in is being loaded.
		/// </summary>
		/// <param term='application'>
		///      Root object of the host application.
		/// </param>
		/// <param term='connectMode'>
		///      Describes how the Add-in is being loaded.
		/// </param>
		/// <param term='addInInst'>
		///      Object representing this Add-in.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
		{
			PowerPointApplication = (Microsoft.Office.Interop.PowerPoint.Application)application;
			CaldeBexForPowerPointInstance = addInInst;
			// When the add-in is loaded after the host has already started, the host does not
			// raise OnStartupComplete. Calling it here gives both load paths the same startup
			// step, although its body is empty.
			if(connectMode != ext_ConnectMode.ext_cm_Startup)
			{
				OnStartupComplete(ref custom);
			}
		}

		/// <summary>
		///     Implements the OnDisconnection method of the IDTExtensibility2 interface.
		///     Receives notification that the Add-in is being unloaded.
		/// </summary>
		/// <param term='disconnectMode'>
		///      Describes how the Add-in is being unloaded.
		/// </param>
		/// <param term='custom'>
		///      Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnDisconnection(ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			// On host shutdown the host raises OnBeginShutdown itself. For any other unload it is
			// called here, so that step runs once either way.
			if(disconnectMode != ext_DisconnectMode.ext_dm_HostShutdown)
			{
				OnBeginShutdown(ref custom);
			}
			PowerPointApplication=null;
		}
		
		/// <summary>
		///      Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
		///      Receives notification when the collection of Add-ins has changed.
		/// </summary>
		/// <param term='custom'>
		///      Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />		
		public void OnAddInsUpdate(ref System.Array custom)
		{
		}

		/// <summary>
		///      Implements the OnStartupComplete method of the IDTExtensibility2 interface.
		///      Receives notification that the host application has completed loading.
		/// </summary>
		/// <param term='custom'>
		///      Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnStartupComplete(ref System.Array custom)
		{
		}

		/// <summary>
		///      Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
		///      Receives notification that the host application is being unloaded.
		/// </summary>
		/// <param term='custom'>
		///      Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnBeginShutdown(ref System.Array custom)
		{
		}

		/// <summary>
		/// Receives the ribbon UI object from Office and keeps it so the toggle can be invalidated
		/// later.
		/// </summary>
		public void getRibbon(O2007.IRibbonUI ribbon)
		{
			this.ribbon = ribbon;
		}

		/// <summary>
		/// Picks an icon file by control id and converts the loaded image into an IPictureDisp for
		/// the ribbon. Ids not listed, such as button_help or button_giveToAFriend, keep the empty
		/// filename and get null, which means no image. Any exception is shown in a message box and
		/// also yields null.
		/// </summary>
		public stdole.IPictureDisp getLogo(O2007.IRibbonControl control)
		{
			try
			{
				OfficeRibbonUtility utility = new OfficeRibbonUtility();
				string ribbon_icon_filename = string.Empty;

				if(control.Id=="button_applyFinalDesign") ribbon_icon_filename=utility.getPowerPointApplyFinalDIconfilename();
				else if(control.Id=="button5Minutes") ribbon_icon_filename=utility.getPowerPoint5MinIconfilename();
				else if(control.Id=="button15Minutes") ribbon_icon_filename=utility.getPowerPoint15MinIconfilename();
				else if(control.Id=="button45Minutes") ribbon_icon_filename=utility.getPowerPoint45MinIconfilename();
				else if(control.Id=="button_toggleAutomaticMode") ribbon_icon_filename=utility.getAutoConfigurationIconfilename();
				else if(control.Id=="button_editConfiguration") ribbon_icon_filename=utility.getEditConfigurationIconfilename();
				else if(control.Id=="button_restoreDefaultConfiguration") ribbon_icon_filename=utility.getRestoreConfigurationIconfilename();            

				// The null and length checks also cover a utility method that returns null or an
				// empty name; either case skips conversion and falls through to return null.
				if(ribbon_icon_filename!=null && ribbon_icon_filename.Length>0) return utility.convertImage(utility.getImage(ribbon_icon_filename));
			}
			catch (System.Exception exc)
			{
				// Every error dialog in this class shows the exception message followed by the
				// same resource string, under one fixed caption.
				MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
			}
			return null;
		}

		/// <summary>
		/// Returns the display text for each control id. Unknown ids get an empty string rather
		/// than null, and the catch covers a null control, whose Id access throws.
		/// </summary>
		public string getLabel(O2007.IRibbonControl control)
		{
			try
			{
				switch(control.Id)
				{
					case "caldeBexPPGroup": return "PelnoLor's Tools";
					case "button_importIXRANOStory": return "Import IXRANO Story";
					case "button_applyFinalDesign": return "Apply IXRANO Final Design";
					case "button5Minutes": return "IXRANO 5 Minutes";
					case "button15Minutes": return "IXRANO 15 Minutes";
					case "button45Minutes": return "IXRANO 45 Minutes";
					case "button_toggleAutomaticMode": return "IXRANO Automatic Mode";
					case "button_editConfiguration": return "Edit IXRANO Configuration";
					case "button_restoreDefaultConfiguration": return "IXRANO Restore default Configuration";
					case "button_giveToAFriend": return "Give To A Friend";
					case "button_shareExperience": return "Share Experience";
					case "button_openWebsite": return "Open Fabrikam WebSite";
					case "button_help": return "Help";
					default: return string.Empty;
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				return string.Empty;
			}
		}

		/// <summary>
		/// Uses the same id-to-text scheme as getLabel, for the longer hover descriptions. Ids with
		/// no entry, including the group id that getLabel does name, return an empty string.
		/// </summary>
		public string getSupertip(O2007.IRibbonControl control)
		{
			try
			{
				switch(control.Id)
				{
					case "button_toggleAutomaticMode": return "This button allow you turn ON or OFF the auto configuration mode for presentation.";
					case "button_editConfiguration": return "This button allow you to edit some settings of the configuration (Color, Font name, etc...).";
					case "button_importIXRANOStory": return "This button allow you to import a story from the Word IXRANO story template, by adding missing slides.";
					case "button_applyFinalDesign": return "This button allow you to format a final presentation from the Word IXRANO story import.";
					case "button5Minutes": return "This button allow you to set the current presentation in 5 minutes mode. In auto mode your images will be wide to use all the slide, in the other mode, your images will be located on the left and title, paragraph on the right.";
					case "button15Minutes": return "This button allow you to set the current presentation in 15 minutes mode. In auto mode your images will be wide to use all the slide, in the other mode, your images will be located on the left and title, paragraph on the right.";
					case "button45Minutes": return "This button allow you to set the current presentation in 45 minutes mode. In auto mode your images will be wide to use all the slide, in the other mode, your images will be located on the left and title, paragraph on the right.";
					case "button_restoreDefaultConfiguration": return "This button allow you to restore default configuration from the one in the registry.";
					case "button_giveToAFriend": return "This button allow you to send an email to your friend, which invit he/she to join IXRANO ToolBox website and download the ToolBox.";
					case "button_shareExperience": return "This button allow you to share experience with other IXRANO lovers in Fabrikam forum.";
					case "button_openWebsite": return "This button allow you to open the official IXRANO ToolBox website.";
					case "button_help": return "This button allow you to open the help file which will guide you by step to use the ToolBox";
					default: return string.Empty;
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				return string.Empty;
			}
		}

		/// <summary>
		/// Toggle-state callback. It reloads the default configuration on each call and reports its
		/// automaticMode, so the button reflects the saved value, including after
		/// button_refreshAutoConfiguration forces a requery. It has no try/catch, so a load failure
		/// propagates to Office.
		/// </summary>
		public bool getPressed(O2007.IRibbonControl control)
		{
			ConfigurationUtility utility = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			utility.loadConfiguration(utility.getDefaultConfigurationName());
			return utility.automaticMode;
		}

		/// <summary>
		/// Supplies the ribbon markup by reading the whole custom UI file named by
		/// OfficeRibbonUtility. Office matches the control ids and callback method names in this
		/// class against that markup. If the file cannot be read, it returns null after showing the
		/// error.
		/// </summary>
		string O2007.IRibbonExtensibility.GetCustomUI(string param)
		{
			try
			{
				OfficeRibbonUtility utility = new OfficeRibbonUtility();
				TextReader tr = new StreamReader(utility.getPowerPointCustomUIFilename()); 
				string customUI = tr.ReadToEnd(); 
				tr.Close();
				return customUI;
			}
			catch (System.Exception exc)
			{
				MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				return null;
			}
		}

		/// <summary>
		/// Runs the import, then runs the follow-up step only when importStory returned a non-empty
		/// string, which is passed on unchanged. An empty result ends the click with no further
		/// action. As in every click handler here, an exception whose Message is empty is swallowed
		/// with no dialog.
		/// </summary>
		public void button_importIXRANOStory_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				string import_result = pptools.importStory(this.PowerPointApplication);
				if(import_result.Length>0)
				{
					pptools.actAfterImportStory(this.PowerPointApplication, import_result);
				}
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		/// <summary>
		/// Applies the final design, then runs its follow-up step on the same application. If the
		/// first call throws, the second is skipped.
		/// </summary>
		public void button_applyFinalDesign_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				pptools.applyfinalDesign(this.PowerPointApplication);
				pptools.actAfterApplyFinalDesign(this.PowerPointApplication);
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		/// <summary>
		/// Sets 5-minute mode, then runs the shared follow-up step with a mode-specific resource
		/// string. The 15- and 45-minute handlers below follow the same two steps with their own
		/// setter and resource id.
		/// </summary>
		public void button_setTo5MinutesMode_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				pptools.setTo5MinutesMode(this.PowerPointApplication);
				pptools.actAfterSetToXMinutesMode(this.PowerPointApplication, StringResources.GetString(45776879));
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		public void button_setTo15MinutesMode_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				pptools.setTo15MinutesMode(this.PowerPointApplication);
				pptools.actAfterSetToXMinutesMode(this.PowerPointApplication, StringResources.GetString(45776871));
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		public void button_setTo45MinutesMode_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				pptools.setTo45MinutesMode(this.PowerPointApplication);
				pptools.actAfterSetToXMinutesMode(this.PowerPointApplication, StringResources.GetString(45776848));
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		/// <summary>
		/// Office passes the toggle's new pressed state in toggleStatus. The default configuration
		/// is loaded, only its automaticMode is replaced, and it is saved under the same name, so
		/// the next getPressed call reads this value back.
		/// </summary>
		public void button_autoConfiguration_Click(O2007.IRibbonControl control, bool toggleStatus)
		{
			try
			{
				ConfigurationUtility configutility = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
				configutility.loadConfiguration(configutility.getDefaultConfigurationName());
				configutility.automaticMode=toggleStatus;
				configutility.saveConfiguration(configutility.getDefaultConfigurationName());
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		public void button_editConfiguration_Click(O2007.IRibbonControl control)
		{
			try
			{
				PowerPointTools pptools = new PowerPointTools();
				ConfigurationUtility configutility = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
				// The FormClosed handler invalidates the automatic-mode toggle when the editor
				// closes, so the button rereads the saved configuration. The design names come
				// from the open PowerPoint application.
				configutility.editPowerPointConfiguration(true,pptools.getAllDesignNames(this.PowerPointApplication),new FormClosedEventHandler(button_refreshAutoConfiguration));
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		public void button_restoreConfiguration_Click(O2007.IRibbonControl control)
		{
			try
			{
				ConfigurationUtility configutility = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
				configutility.restoreDefaultConfiguration(configutility.getDefaultConfigurationName());
				// The refresh handler never reads its arguments, so nulls are passed only to make
				// the toggle reread the restored configuration.
				button_refreshAutoConfiguration(null, null);
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}

		public void button_giveToAFriend_Click(O2007.IRibbonControl control)
		{
			try
			{
				// The using block keeps the form alive until its text boxes have been read after
				// ShowDialog, then disposes it.
				using (GiveToAFriend form = new GiveToAFriend())
				{
					form.ShowDialog();
					// doGive is true only when the send button closed the dialog. Cancel leaves it
					// false, and then no process starts.
					if(form.doGive)
					{
						// Both addresses are escaped with Uri.EscapeDataString before being
						// spliced between resource strings, so spaces, ampersands and the
						// semicolons separating recipients are encoded; for example, a;b becomes
						// a%3Bb. Empty fields are not checked and pass through as empty segments.
						System.Diagnostics.Process.Start(StringResources.GetString(45776841), StringResources.GetString(45776700)+Uri.EscapeDataString(form.textBox_senderEmail.Text)+StringResources.GetString(45776757)+Uri.EscapeDataString(form.textBox_recipientEmails.Text)+StringResources.GetString(45776751));
					}
				}
			}
			catch (System.Exception exc)
			{
				if (exc.Message != string.Empty)
				{
					MessageBox.Show("Message:\n\n"+exc.Message+StringResources.GetString(45775033),"IXRANO ToolBox"); 
				}
			}
		}
        public void button_shareExperience_Click(O2007.IRibbonControl control)
        {
            try
            {
                // Starts a process from two resource strings. The share, website and help handlers
                // all use the same first resource and differ only in the second argument.
                System.Diagnostics.Process.Start(StringResources.GetString(45776841), StringResources.GetString(45776743));
            }
            catch (System.Exception exc)
            {
                if (exc.Message != string.Empty)
                {
                    MessageBox.Show("Message:\n\n" + exc.Message + StringResources.GetString(45775033), "IXRANO ToolBox"); 
                }
            }
        }

        public void button_openWebsite_Click(O2007.IRibbonControl control)
        {
            try
            {
                System.Diagnostics.Process.Start(StringResources.GetString(45776841), StringResources.GetString(45776532));
            }
            catch (System.Exception exc)
            {
                if (exc.Message != string.Empty)
                {
                    MessageBox.Show("Message:\n\n" + exc.Message + StringResources.GetString(45775033), "IXRANO ToolBox"); 
                }
            }
        }

        public void button_help_Click(O2007.IRibbonControl control)
        {
            try
            {
                // The argument places the path from ConfigurationUtility.getInstallationFolder,
                // inserted as is, between two resource strings.
                System.Diagnostics.Process.Start(StringResources.GetString(45776841), StringResources.GetString(45776594) + ConfigurationUtility.getInstallationFolder() + StringResources.GetString(45776438));
            }
            catch (System.Exception exc)
            {
                if (exc.Message != string.Empty)
                {
                    MessageBox.Show("Message:\n\n" + exc.Message + StringResources.GetString(45775033), "IXRANO ToolBox"); 
                }
            }
        }

        /// <summary>
        /// Invalidating the toggle makes Office call its get callbacks, getPressed among them,
        /// again. This requires getRibbon to have run first. Sender and e are never read, which is
        /// why button_restoreConfiguration_Click can pass nulls.
        /// </summary>
        public void button_refreshAutoConfiguration(object sender, FormClosedEventArgs e)
        {
            this.ribbon.InvalidateControl("button_toggleAutomaticMode");
        }
	}
}
