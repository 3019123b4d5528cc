/*
 * Builds and reworks a PowerPoint presentation through COM interop from a story stored in a Word
 * document. Import reads the story with WordTools and inserts one slide per non-empty story
 * element, giving each a sketch design or custom layout named in a configuration that every public
 * entry point reloads. Later passes walk the slides again to switch them to final designs or to
 * hide and show them for 5, 15 and 45 minute modes. When a name is not found, a HandleErrorUtility
 * dialog may rewrite and save the configuration: an exception with message "restart" triggers a
 * retry, and one with an empty message ends the operation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using CaldeBex.Word;
using CaldeBex.Utility;

namespace CaldeBex.PowerPoint
{
	/// <summary>
	/// Holds no configuration between calls. The only state kept across methods is the waitFormat
	/// dialog, which importAndFormatSlidesFromStory opens and which importStory closes if the
	/// import fails part way.
	/// </summary>
	public class PowerPointTools
	{
		///<summary>wait dialog shown while the slides are formatted</summary>
		private WaitForFormat waitFormat=null;

		public PowerPointTools()
		{
		}

		///<summary>
		///Creates a slide for each keypoint in a Word story and selects for each slide the appropriate design
		/// </summary>
		/// <param name="application">reference to the PowerPoint application</param>
		/// <returns>file path of the imported story (empty on cancelation)</returns>
		public string importStory(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check if a presentation is active
			checkApplicationNotNull(application);

			//load default configuration
			ConfigurationUtility configuration = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			// A fresh ConfigurationUtility is loaded on every entry point, so any names saved by
			// an earlier dialog are picked up here.
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			//check if the presentation is IXRANO-based
			if (configuration.automaticMode==false)
			{
				//check if the presentation is IXRANO-based or has no slide
				while (configuration.nbDefaultSlides_inDefaultTemplate!=application.ActivePresentation.Slides.Count)
				{
					// Runs once per mismatch and asks the user again until the slide count equals
					// the configured count. For example, with 3 configured and 5 present,
					// updateConfiguration stores 5 and saves it, and the loop ends.
					// deleteExistingSlides empties the presentation, so the loop ends only if the
					// configured count is zero; otherwise the dialog appears again.
					HandleErrorUtility.PowerPointDefaultSlidesMismatchActions action=HandleErrorUtility.PowerPointDefaultSlidesMismatch(application.ActivePresentation.Slides.Count,configuration.nbDefaultSlides_inDefaultTemplate);

					switch (action)
					{
						case HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.doNothing:
							// An empty message is the form this class uses for a cancellation, so
							// the import stops without creating any slide.
							throw new Exception(string.Empty);
						case HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.updateConfiguration:
							configuration.nbDefaultSlides_inDefaultTemplate=application.ActivePresentation.Slides.Count;
							configuration.saveConfiguration(configuration.getDefaultConfigurationName());
							break;
						case HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.deleteExistingSlides:				
							// Slide 1 is deleted repeatedly because the remaining slides shift
							// down after each deletion, so index 1 always names the next remaining
							// slide.
							while(application.ActivePresentation.Slides.Count>0)
								application.ActivePresentation.Slides[1].Delete();
							break;
					}
				}
			}

			//store the already existing slides
			ArrayList alreadyExistingSlides=new ArrayList();
			// SlideIDs are recorded instead of indices because they stay fixed when slides are
			// inserted before or between them. This lets the catch block tell new slides from old
			// ones after a partial import.
			for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
				alreadyExistingSlides.Add(application.ActivePresentation.Slides[i].SlideID);

			//Import and format the slides
			string filename=string.Empty;
			try
			{
				// Any exception here may leave some slides already inserted. This includes a
				// "restart" that escaped, a cancellation or a COM failure, and the catch block
				// below cleans up after it.
				filename=importAndFormatSlidesFromStory(application,configuration);
			}
			catch (Exception e)
			{
				// The wait dialog is still open when the import throws, because only the success
				// path in importAndFormatSlidesFromStory closes it.
				if (waitFormat!=null)
				{
					//quit the wait format
					waitFormat.Close();
					waitFormat=null;
				}

				//find out if new slides were actually created
				bool newSlides=false;
				// The scan stops at the first slide whose ID was not present before the import.
				for (int i=1;i<=application.ActivePresentation.Slides.Count && !newSlides;i++)
				{
					if (alreadyExistingSlides.Contains(application.ActivePresentation.Slides[i].SlideID)==false)
						newSlides=true;
				}

				if (newSlides==true)
				{
					//show the error message and remove the new slides depending on the desired action
					HandleErrorUtility.PowerPointFormattingErrorActions action=HandleErrorUtility.PowerPointFormattingError(e,e.Message==string.Empty);
					if (action==HandleErrorUtility.PowerPointFormattingErrorActions.deleteExistingSlides)
					{
						// j advances only past slides that existed before, because deleting slide
						// j moves the next slide into position j. For example, with old IDs
						// {256,257} and slides [256,900,257,901]: 256 is kept (j=2), 900 is
						// deleted, 257 is kept (j=3), and 901 is deleted, which brings the count
						// back to 2 and ends the loop.
						int j=1;
						while (application.ActivePresentation.Slides.Count>alreadyExistingSlides.Count)
						{
							if (alreadyExistingSlides.Contains(application.ActivePresentation.Slides[j].SlideID))
								j++;
							else
								application.ActivePresentation.Slides[j].Delete();
						}
					}
					// Once new slides existed and the dialog has been shown, the original error is
					// replaced with an empty-message exception whichever action was chosen. When
					// no slide was added, the original exception propagates instead.
					throw new Exception(string.Empty);
				}
				else
					throw e;
			}
			// Empty when the user closed the file picker without choosing a file.
			return filename;
		}

		///<summary>Applies the final design to each slide of the presentation</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		public void applyfinalDesign(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check if a presentation is active
			checkApplicationNotNull(application);

			//load default configuration
			ConfigurationUtility configuration = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			// The slide count is read again on every pass because handling a slide can change the
			// configuration and lead to the same slide being checked again.
			for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
			{
				// Only actWithUnknownDesign can set this to false, after it has saved new names or
				// applied a new design. The i-- below then makes the loop check the same slide
				// again with the updated configuration.
				bool goToNextSlide=true;

				//SlideLayout1 mode
				if (isATitleSlide(application,i))
				{
					// Title slides are recognised only by their ppLayoutTitle layout. Applying a
					// design can replace that layout, so it is forced back afterwards so later
					// passes and isATitleSlide still see a title slide.
					applyDesignToSlide(i,configuration.actI_designLayoutName,false,application,configuration);
					application.ActivePresentation.Slides[i].Layout=PpSlideLayout.ppLayoutTitle;		//force a title layout
				}

				//other modes: section title slides are left as they are
				else if (!isAStandardSlide(application,i,configuration))
				{
					//I - actuel (design label)
					if (isASlideWithDesignName(application,i,configuration.actI_designLayoutName,false,configuration)
						|| isASlideWithDesignName(application,i,configuration.actI_sketchDesignName,true,configuration))
					{
						applyDesignToSlide(i,configuration.actI_designLayoutName,false,application,configuration);
					}
					//II scene 1 : A - Appel à l'action (design label)
					else if (isASlideWithDesignName(application,i,configuration.CTA_designLayoutName,false,configuration)
						|| isASlideWithDesignName(application,i,configuration.CTA_sketchDesignName,true,configuration))
					{
						applyDesignToSlide(i,configuration.CTA_designLayoutName,false,application,configuration);
					}
					//II scene 2 : i - Point
					else if (isASlideWithDesignName(application,i,configuration.keyPoint_designLayoutName,false,configuration)
						|| isASlideWithDesignName(application,i,configuration.keyPoint_sketchDesignName,true,configuration))
					{
						applyDesignToSlide(i,configuration.keyPoint_designLayoutName,false,application,configuration);
					}
					//II scene 3 : 1 - Pourquoi ? (design label)
					else if (isASlideWithDesignName(application,i,configuration.explanation_designLayoutName,false,configuration)
						|| isASlideWithDesignName(application,i,configuration.explanation_sketchDesignName,true,configuration))
					{
						applyDesignToSlide(i,configuration.explanation_designLayoutName,false,application,configuration);
					}
					//II scene 4 : i - Exemple (design label)
					else if (isASlideWithDesignName(application,i,configuration.detail_designLayoutName,false,configuration)
						|| isASlideWithDesignName(application,i,configuration.detail_sketchDesignName,true,configuration))
					{
						applyDesignToSlide(i,configuration.detail_designLayoutName,false,application,configuration);
					}
					else
					{			
						//no existing core layouts is applied: act based on the design and layout names
						string layout=string.Empty;
						// For a slide with a custom layout this returns the layout name and fills
						// layout with "name ( master )/". Otherwise both hold the design name.
						string slideDesign=getDesignName(application,i,ref layout);
						// In automatic mode the slide is left unchanged and the loop moves on.
						// Otherwise the user's answer decides whether the same slide is checked
						// again.
						goToNextSlide=actWithUnknownDesign_asFinalDesign(application,slideDesign,layout,i,configuration);
					}
				}

				//handle the same slide again if needed
				if (goToNextSlide==false)
					i--;
			}
		}

		///<summary>Applies 5 minutes mode to a PowerPoint presentation</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		public void setTo5MinutesMode(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check if a presentation is active
			checkApplicationNotNull(application);

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			// Visibility in this mode: title, Act I, call-to-action and key-point slides are
			// shown, while section slides, explanation slides and detail slides are hidden. The
			// checks run in this order and the first match wins.
			for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
			{
				bool goToNextSlide=true;

				//SlideLayout1 mode
				if (isATitleSlide(application,i))
				{
					// Title slides are checked before section titles, so a title slide stays
					// visible even if its text equals a section title.
					showSlide(application,i);
				}
				//section title slides
				else if (isAStandardSlide(application,i,configuration))
				{
					hideSlide(application,i);
				}
				//I - actuel (design label)
				else if (isASlideWithDesignName(application,i,configuration.actI_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.actI_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 1 : A - Appel à l'action (design label)
				else if (isASlideWithDesignName(application,i,configuration.CTA_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.CTA_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 2 : i - Point
				else if (isASlideWithDesignName(application,i,configuration.keyPoint_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.keyPoint_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 3 : 1 - Pourquoi ? (design label)
				else if (isASlideWithDesignName(application,i,configuration.explanation_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.explanation_sketchDesignName,true,configuration))
				{
					hideSlide(application,i);
				}
				//II scene 4 : i - Exemple (design label)
				else if (isASlideWithDesignName(application,i,configuration.detail_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.detail_sketchDesignName,true,configuration))
				{
					hideSlide(application,i);
				}
				else
				{			
					//no existing core layouts is applied: act based on the design and layout names
					string layout=string.Empty;
					string slideDesign=getDesignName(application,i,ref layout);
					// Unknown slides go through the same 5-minute handler in every X-minutes mode.
					// In automatic mode they are hidden, otherwise the user is asked with
					// xMinutesMode set.
					goToNextSlide=actWithUnknownDesign_as5Mins(application,slideDesign,layout,i,configuration);
				}

				//handle the same slide again if needed
				if (goToNextSlide==false)
					i--;
			}
		}

		///<summary>Applies 15 minutes mode to a PowerPoint presentation</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		public void setTo15MinutesMode(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check if a presentation is active
			checkApplicationNotNull(application);

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			// Differs from the 5-minute pass only in showing explanation slides. Detail slides
			// stay hidden and section slides are hidden.
			for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
			{
				bool goToNextSlide=true;

				//SlideLayout1 mode
				if (isATitleSlide(application,i))
				{
					showSlide(application,i);
				}
				//section title slides
				else if (isAStandardSlide(application,i,configuration))
				{
					hideSlide(application,i);
				}
				//I - actuel (design label)
				else if (isASlideWithDesignName(application,i,configuration.actI_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.actI_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 1 : A - Appel à l'action (design label)
				else if (isASlideWithDesignName(application,i,configuration.CTA_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.CTA_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 2 : i - Point
				else if (isASlideWithDesignName(application,i,configuration.keyPoint_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.keyPoint_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 3 : 1 - Pourquoi ? (design label)
				else if (isASlideWithDesignName(application,i,configuration.explanation_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.explanation_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 4 : i - Exemple (design label)
				else if (isASlideWithDesignName(application,i,configuration.detail_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.detail_sketchDesignName,true,configuration))
				{
					hideSlide(application,i);
				}
				else
				{			
					//no existing core layouts is applied: act based on the design and layout names
					string layout=string.Empty;
					string slideDesign=getDesignName(application,i,ref layout);
					// Unknown designs are handled as in the 5-minute pass: hidden in automatic
					// mode, otherwise resolved through the dialog.
					goToNextSlide=actWithUnknownDesign_as5Mins(application,slideDesign,layout,i,configuration);
				}

				//handle the same slide again if needed
				if (goToNextSlide==false)
					i--;
			}
		}

		///<summary>Applies 45 minutes mode to a PowerPoint presentation</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		public void setTo45MinutesMode(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check if a presentation is active
			checkApplicationNotNull(application);

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			// Every known story slide is shown here, including details. Only section title slides
			// are hidden.
			for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
			{
				bool goToNextSlide=true;

				//SlideLayout1 mode
				if (isATitleSlide(application,i))
				{
					showSlide(application,i);
				}
				//section title slides
				else if (isAStandardSlide(application,i,configuration))
				{
					hideSlide(application,i);
				}
				//I - actuel (design label)
				else if (isASlideWithDesignName(application,i,configuration.actI_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.actI_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 1 : A - Appel à l'action (design label)
				else if (isASlideWithDesignName(application,i,configuration.CTA_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.CTA_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 2 : i - Point
				else if (isASlideWithDesignName(application,i,configuration.keyPoint_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.keyPoint_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 3 : 1 - Pourquoi ? (design label)
				else if (isASlideWithDesignName(application,i,configuration.explanation_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.explanation_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				//II scene 4 : i - Exemple (design label)
				else if (isASlideWithDesignName(application,i,configuration.detail_designLayoutName,false,configuration)
					|| isASlideWithDesignName(application,i,configuration.detail_sketchDesignName,true,configuration))
				{
					showSlide(application,i);
				}
				else
				{			
					//no existing core layouts is applied: act based on the design and layout names
					string layout=string.Empty;
					string slideDesign=getDesignName(application,i,ref layout);
					// Unknown designs go through the same handler as in the shorter modes.
					goToNextSlide=actWithUnknownDesign_as5Mins(application,slideDesign,layout,i,configuration);
				}

				//handle the same slide again if needed
				if (goToNextSlide==false)
					i--;
			}		
		}

		///<summary>Ask the user which action he or she wants to do after having imported story</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		/// <param name="storyFilename">Word story filename</param>
		public void actAfterImportStory(Microsoft.Office.Interop.PowerPoint.Application application,string storyFilename)
		{
			// A cancelled import returns an empty filename, so no follow-up view is offered then.
			if (storyFilename==null || storyFilename.Length<=0 || application==null)
				return;

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			// A saved choice other than noChoice skips the dialog entirely.
			CaldeBex.Utility.actAfterImportStoryActions action=configuration.after_import_choice;

			// A saved choice other than noChoice skips the dialog completely and goes straight to
			// the matching view.
			if (action==actAfterImportStoryActions.noChoice)
			{
				//ask the user what to do next
				ActAfter_ImportStory dialog=new ActAfter_ImportStory();
				// LastIndexOf gives -1 when there is no backslash, so the substring then starts at
				// 0 and covers the whole name. For example, "C:\docs\story.docx" has its last
				// backslash at index 7, which yields "story.docx".
				int filenameStart=storyFilename.LastIndexOf('\\');
				dialog.label_question.Text="Je voulais savoir ce que vous aimeriez faire du fichier \""+storyFilename.Substring(filenameStart+1,storyFilename.Length-filenameStart-1)+"\" maintenant qu'il est chargé dans PowerPoint.";
				// IndexOf returns -1 when the text holds no newline. The double spaces are turned
				// into line breaks only when a newline already sits at position 75 or later.
				int carriageReturnIndex=dialog.label_question.Text.IndexOf('\n');
				if (carriageReturnIndex>=75) 
					dialog.label_question.Text=dialog.label_question.Text.Replace("  ","\n");
				// ShowDialog is modal, so actionResult and the checkbox are read only after the
				// user has closed the dialog.
				dialog.ShowDialog();

				//set user dialog results
				action=dialog.actionResult;
				// Saving the choice stores it in place of noChoice, so the dialog is not shown again.
				if (dialog.checkBox_saveChoice.Checked)
				{
					// A saved choice replaces noChoice in the stored configuration, so later calls
					// skip the dialog.
					configuration.after_import_choice=action;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
				}
				// The dialog is disposed only after its results have been read.
				dialog.Dispose();
			}

			// Any action other than the three named ones, including noChoice, falls back to the
			// slide sorter view.
			switch (action)
			{
				case actAfterImportStoryActions.writeNarration :
					showWriteNarrationView(application);
					break;
				case actAfterImportStoryActions.sketchPaper :
					showSketchOnPaperView(application);
					break;
				case actAfterImportStoryActions.sketchScreen :
					showSketchOnScreenView(application);
					break;
				default :
					showDefaultView(application);
					break;
			}
		}

		///<summary>Ask the user which action he or she wants to do after having changed a file to X minutes mode</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		/// <param name="duration">the X showing-time length, as text like "5", "15" or "45"</param>
		public void actAfterSetToXMinutesMode(Microsoft.Office.Interop.PowerPoint.Application application,string duration)
		{
			// Returns without doing anything when the duration text is empty or there is no
			// application.
			if (duration.Length<=0 || application==null)
				return;

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			CaldeBex.Utility.actAfterSetToXMinutesModeActions action=configuration.after_set_to_x_minutes_choice;

			if (action==actAfterSetToXMinutesModeActions.noChoice)
			{
				//ask the user what to do next
				ActAfter_SetToXMinutesMode dialog=new ActAfter_SetToXMinutesMode();
				// The duration text is inserted into the question exactly as given, for example
				// "15".
				dialog.label_question.Text="Je voulais savoir quelle action je dois exécuter maintenant que vous avez sélectionné le mode "+duration+" minutes?";
				dialog.ShowDialog();

				//set user dialog results
				action=dialog.actionResult;
				// As after import, a saved choice is stored in place of noChoice so the dialog is
				// not shown again.
				if (dialog.checkBox_saveChoice.Checked)
				{
					configuration.after_set_to_x_minutes_choice=action;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
				}
				dialog.Dispose();
			}

			// Only launchShow has its own branch. Every other result opens the slide sorter.
			switch (action)
			{
				case actAfterSetToXMinutesModeActions.launchShow:
					launchShow(application);
					break;
				default:
					showDefaultView(application);
					break;
			}
		}

		///<summary>Ask the user which action he or she wants to do after having changed a file to final design mode</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		public void actAfterApplyFinalDesign(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			if (application==null)
				return;

			//load default configuration
			ConfigurationUtility configuration=new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
			configuration.loadConfiguration(configuration.getDefaultConfigurationName());

			CaldeBex.Utility.actAfterSetFinalDesignActions action=configuration.after_apply_final_design_choice;

			// No question text is set here; the dialog is shown with its own label.
			if (action==actAfterSetFinalDesignActions.noChoice)
			{
				//ask the user what to do next
				ActAfter_SetFinalDesign dialog=new ActAfter_SetFinalDesign();
				dialog.ShowDialog();

				//set user dialog results
				action=dialog.actionResult;
				if (dialog.checkBox_saveChoice.Checked)
				{
					configuration.after_apply_final_design_choice=action;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
				}
				dialog.Dispose();
			}

			switch (action)
			{
				// editSlide opens the normal view. Every other result opens the slide sorter.
				case actAfterSetFinalDesignActions.editSlide :
					showFullSlideView(application);
					break;
				default :
					showDefaultView(application);
					break;
			}
		}

		///<summary>get all the design names of a PowerPoint application's precentation</summary>
		/// <param name="application">reference to the PowerPoint application</param>
		/// <returns>a list of design names</returns>
		public ArrayList getAllDesignNames(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			// Returns an empty list, not an exception, when no presentation is open, so callers
			// can build dialogs without checking first.
			ArrayList list=new ArrayList();

			//check if a presentation is active
			try
			{
				checkApplicationNotNull(application);
			}
			catch (Exception)
			{
				return list;
			}

			CaldeBex.Utility.Design design;
			//goes through all the design names
			for (int i=1;i<=application.ActivePresentation.Designs.Count;i++)
			{	
				//add layout info
				design=new CaldeBex.Utility.Design();
				// Each entry records a design's name and the names of its custom layouts in index
				// order. Dialogs use this list, and actWithUnknownDesign searches it to find which
				// master owns a layout.
				design.name=application.ActivePresentation.Designs[i].Name;
				for (int j=1;j<=application.ActivePresentation.Designs[i].SlideMaster.CustomLayouts.Count;j++)
					design.layouts.Add(application.ActivePresentation.Designs[i].SlideMaster.CustomLayouts[j].Name);

				//add design to list
				list.Add(design);
			}
			return list;
		}

		///<summary>Set the PowerPoint application to the sketch on paper view mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void showSketchOnPaperView(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//set print parameters
			application.ActivePresentation.PrintOptions.PrintHiddenSlides=Microsoft.Office.Core.MsoTriState.msoFalse;
			// Handouts with six framed slides per page and no hidden slides, so the printout
			// follows the current minutes mode.
			application.ActivePresentation.PrintOptions.FrameSlides=Microsoft.Office.Core.MsoTriState.msoTrue;
			application.ActivePresentation.PrintOptions.OutputType=PpPrintOutputType.ppPrintOutputSixSlideHandouts;

			// The print preview is opened only after the print options are set, so the preview
			// shows them.
			application.ActiveWindow.ViewType=PpViewType.ppViewPrintPreview;
		}

		///<summary>Set the PowerPoint application to the full slide view mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void showFullSlideView(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			// Identical to showSketchOnScreenView: both switch to the normal editing view.
			application.ActiveWindow.ViewType=PpViewType.ppViewNormal;
		}

		///<summary>Set the Microsoft PowerPoint application to the sketch on screen view mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void showSketchOnScreenView(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			application.ActiveWindow.ViewType=PpViewType.ppViewNormal;
		}

		///<summary>Set the PowerPoint application to the write narration view mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void showWriteNarrationView(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			// The notes page view puts an editable notes area under each slide.
			application.ActiveWindow.ViewType=PpViewType.ppViewNotesPage;					
		}

		///<summary>Set the PowerPoint application to the default view mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void showDefaultView(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			// Used as the fallback view by all three follow-up methods.
			application.ActiveWindow.ViewType=PpViewType.ppViewSlideSorter;
		}

		///<summary>Set a PowerPoint presentation in "show" mode</summary>
		///
		/// <param name="application">PowerPoint application</param>
		protected void launchShow(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//Go to first slide
			application.ActivePresentation.Slides[1].Select();

			//play the presentation
			SendKeys.Send("{F5}");
		}

		///<summary>Import a FDR Word story in a predefined PowerPoint template called IXRANO. Format the slides to fit the templates</summary>
		/// <param name="application">PowerPoint application</param>
		/// <param name="configuration">reference to the configuration file</param>
		/// <returns>file path of the imported story (empty on cancelation)</returns>
		protected string importAndFormatSlidesFromStory(Microsoft.Office.Interop.PowerPoint.Application application,ConfigurationUtility configuration)
		{
			//find out the original filename
			string filename=string.Empty;
			
			//ask user for filename
			Microsoft.Office.Core.FileDialog filenameDialog=application.get_FileDialog(Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFilePicker);
			// Only one file can be chosen. The two filters accept .docx and older .doc stories.
			filenameDialog.AllowMultiSelect=false;
			filenameDialog.Filters.Clear();
			filenameDialog.Filters.Add("FDR Word story (*.docx)","*.docx",Type.Missing);
			filenameDialog.Filters.Add("Ancienne FDR Word story (*.doc)","*.doc",Type.Missing);
			filenameDialog.Title="Sélectionnez le fichier Word contenant l'histoire du film";
			filenameDialog.ButtonName="&Charger";
			// The picker opens in a Desktop folder built under the user's personal folder path.
			filenameDialog.InitialFileName=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Desktop\\";
			// The return value of Show is not read. A cancel is detected by an empty SelectedItems
			// collection.
			filenameDialog.Show();
			if (filenameDialog.SelectedItems.Count>0)
				filename=filenameDialog.SelectedItems.Item(1);
			else
				return string.Empty;

			if (filename==string.Empty)
				return string.Empty;

			//display wait format
			waitFormat=new WaitForFormat();
			// Shown without blocking, and stored in the field so importStory can close it if
			// anything below throws.
			waitFormat.Show();
			
			//load file and read the story
			Word.WordTools word=new Word.WordTools();
			object application_word=null;
			object document_word=null;
			Word.Story completeStory=null;
			try
			{
				// loadDocument fills application_word through ref, so a Word instance started
				// before a failure can still be quit in the catch block.
				document_word=word.loadDocument(filename,ref application_word);
				if (document_word==null)
					throw new Exception("Echec lors du chargement du fichier "+filename+", voir les raisons en dessous.");
				completeStory=word.getStory(application_word,document_word);
			}
			catch (Exception e)
			{
				// No Word was started when the document could not be opened (a cancellation or a file
				// error).
				if (application_word!=null)
					word.quitApplication(application_word);
				throw e;
			}
			// Word is quit as soon as the story has been read. Every slide below is built from
			// completeStory only.
			word.quitApplication(application_word);
			document_word=null;
			application_word=null;
			word=null;

			//create the desgin templates if automatic mode is activated
			if (configuration.automaticMode)
				createAutomaticTemplate(application,configuration);			

			//create title slide
			int currentSlideNumber=1;
			// Slides are inserted at currentSlideNumber, which pushes any existing template slides
			// after the new ones. The counter is advanced after each inserted or moved slide.
			bool previousSlideIsCreated=false;
			// Each slide is added with a title-only layout, so setSlideTitle finds a title
			// placeholder to hold the story text before the sketch design is applied.
			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.title,configuration.actI_sketchDesignName,true,application,configuration);
			// Forced after the design is applied so the slide keeps being recognised as the title
			// slide.
			application.ActivePresentation.Slides[currentSlideNumber].Layout=PpSlideLayout.ppLayoutTitle;			//force a title layout
			currentSlideNumber++;
			
			//create section title slide
			previousSlideIsCreated=createSectionSlideIfNotInStory(application,configuration.actI_slideTitle,currentSlideNumber);
			if (previousSlideIsCreated==true)
				currentSlideNumber++;

			//create other slides 
			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.setting,configuration.actI_sketchDesignName,true,application,configuration);
			currentSlideNumber++;

			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.role,configuration.actI_sketchDesignName,true,application,configuration);
			currentSlideNumber++;

			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.pointA,configuration.actI_sketchDesignName,true,application,configuration);
			currentSlideNumber++;

			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.pointB,configuration.actI_sketchDesignName,true,application,configuration);
			currentSlideNumber++;

			application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
			applyDesignToSlide(currentSlideNumber,completeStory.CTA,configuration.CTA_sketchDesignName,true,application,configuration);
			currentSlideNumber++;

			// The story is walked depth first: key point, its explanations, their details, and
			// then the details' extra details. An empty text skips that slide and everything
			// nested under it. For example, an empty explanation drops all of its details too.
			for (int i=0;i<completeStory.keyPoints.Count;i++)
			{
				//create key points
				string keyPointText=((KeyPoint)(completeStory.keyPoints[i])).keyPoint;
				if (keyPointText.Length>0)
				{
					//create section title slide
					previousSlideIsCreated=createSectionSlideIfNotInStory(application,configuration.get_actIISceneN_slideTitle(i+1),currentSlideNumber);
					if (previousSlideIsCreated==true)
						currentSlideNumber++;

					application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
					applyDesignToSlide(currentSlideNumber,keyPointText,configuration.keyPoint_sketchDesignName,true,application,configuration);
					currentSlideNumber++;

					for (int j=0;j<((KeyPoint)(completeStory.keyPoints[i])).explanations.Count;j++)
					{
						//create explanations
						keyPointText=((Explanation)((KeyPoint)(completeStory.keyPoints[i])).explanations[j]).explanation;
						if (keyPointText.Length>0)
						{
							application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
							applyDesignToSlide(currentSlideNumber,keyPointText,configuration.explanation_sketchDesignName,true,application,configuration);
							currentSlideNumber++;

							for (int k=0;k<((Explanation)((KeyPoint)(completeStory.keyPoints[i])).explanations[j]).details.Count;k++)
							{
								//create details
								keyPointText=((Detail)((Explanation)((KeyPoint)(completeStory.keyPoints[i])).explanations[j]).details[k]).detail;
								if (keyPointText.Length>0)
								{
									application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
									applyDesignToSlide(currentSlideNumber,keyPointText,configuration.detail_sketchDesignName,true,application,configuration);
									currentSlideNumber++;

									//create extra details
									for (int l=0;l<((Detail)((Explanation)((KeyPoint)(completeStory.keyPoints[i])).explanations[j]).details[k]).extraDetails.Count;l++)
									{
										// Extra details are plain strings and reuse the detail
										// sketch design.
										keyPointText=(string)((Detail)((Explanation)((KeyPoint)(completeStory.keyPoints[i])).explanations[j]).details[k]).extraDetails[l];
										if (keyPointText.Length>0)
										{
											application.ActivePresentation.Slides.Add(currentSlideNumber,PpSlideLayout.ppLayoutTitleOnly);
											applyDesignToSlide(currentSlideNumber,keyPointText,configuration.detail_sketchDesignName,true,application,configuration);
											currentSlideNumber++;
										}
									}
								}
							}
						}
					}
				}
			}

			//if the story has less than four key points, remove the fourth section slide
			if (completeStory.keyPoints.Count<4 && findSlideIndex(application,configuration.actIIScene4_slideTitle)>0)
				application.ActivePresentation.Slides[findSlideIndex(application,configuration.actIIScene4_slideTitle)].Delete();

			//go back to the active slide
			application.ActivePresentation.Slides[1].Select();

			//remove wait format
			waitFormat.Close();
			waitFormat=null;

			return filename;
		}

		///<summary>Create the sketch and design slide masters with their layouts</summary>
		/// <param name="application">PowerPoint application</param>
		/// <param name="configuration">reference to the configuration file</param>
		protected void createAutomaticTemplate(Microsoft.Office.Interop.PowerPoint.Application application,ConfigurationUtility configuration)
		{
			// Builds two masters, sketch and design, each with five layouts named after the
			// configured roles. The arguments after the name are background colour, title text
			// colour, whether to draw corner shapes, corner colour and whether to use the
			// three-column subtitle form. 16777215 (0xFFFFFF) is white and 0 is black.
			int topMasterID=-1;
			
			//create the sketch top master
			topMasterID=createNewTopSlideMaster(configuration.topMaster_sketchDesignName,configuration,application);
			
			// If createNewTopSlideMaster returned -1, addNewCustomLayout returns at once. Layouts
			// that already exist by name are skipped, so running this again adds no duplicates.
			addNewCustomLayout(configuration.actI_sketchDesignName,16777215,0,false,0,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.CTA_sketchDesignName,6250335,16777215,false,0,true,topMasterID,configuration,application);
			addNewCustomLayout(configuration.keyPoint_sketchDesignName,8421504,16777215,false,0,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.explanation_sketchDesignName,11711154,0,false,0,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.detail_sketchDesignName,16777215,0,false,0,false,topMasterID,configuration,application);

			//create the design top master
			topMasterID=createNewTopSlideMaster(configuration.topMaster_designLayoutName,configuration,application);
			
			addNewCustomLayout(configuration.actI_designLayoutName,16777215,0,false,0,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.CTA_designLayoutName,16777215,0,true,0,true,topMasterID,configuration,application);
			addNewCustomLayout(configuration.keyPoint_designLayoutName,16777215,16777215,true,0,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.explanation_designLayoutName,16777215,16777215,true,8421504,false,topMasterID,configuration,application);
			addNewCustomLayout(configuration.detail_designLayoutName,16777215,0,false,0,false,topMasterID,configuration,application);
		}

		/// <summary>
		/// Reading ActivePresentation fails when no presentation is open, and application itself
		/// may be null. Every such failure is turned into the same French message asking the user
		/// to open a presentation.
		/// </summary>
		private void checkApplicationNotNull(Microsoft.Office.Interop.PowerPoint.Application application)
		{
			try
			{
				if (application.ActivePresentation==null)
					throw new Exception(string.Empty);
			}
			catch(Exception)
			{
				throw new Exception("Veuillez ouvrir une présentation PowerPoint avant d'utiliser des fonctions IXRANO");
			}
		}

		private bool moveSlideToPosition(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex,int targetIndex)
		{
			// A slideIndex of 0, which is findSlideIndex's "not found" value, makes this return
			// false without moving anything.
			if (slideIndex>0 && targetIndex>0 && targetIndex<=application.ActivePresentation.Slides.Count)
			{
				application.ActivePresentation.Slides[slideIndex].MoveTo(targetIndex);
				return true;
			}
			else 
				return false;
		}

		private bool createSectionSlideIfNotInStory(Microsoft.Office.Interop.PowerPoint.Application application,string section,int targetIndex)
		{
			// True only if a slide with exactly this title existed and was moved to targetIndex.
			return moveSlideToPosition(application,findSlideIndex(application,section),targetIndex);
		}

		private int findSlideIndex(Microsoft.Office.Interop.PowerPoint.Application application,string Title)
		{
			try
			{
				// Compares whole title texts case-sensitively and returns the first matching
				// 1-based index. Returns 0 when nothing matches or when reading a title fails.
				for (int i=1;i<=application.ActivePresentation.Slides.Count;i++)
				{
					if (getSlideTitle(i,application)==Title)
						return i;
				}
				return 0;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		private int findTopParentLayout(Microsoft.Office.Interop.PowerPoint.Application application,string name,ConfigurationUtility configuration)
		{
			// Uses the dialog form, so a missing design leads to a question instead of -1.
			return findTopParentLayout(application,name,true,configuration);
		}

		/// <summary>
		/// Returns the 1-based index of the first design whose name matches regardless of case.
		/// With showMessage false a miss returns -1. Otherwise the user is asked, and every path
		/// that neither returns nor loops ends in an exception.
		/// </summary>
		private int findTopParentLayout(Microsoft.Office.Interop.PowerPoint.Application application,string name,bool showMessage,ConfigurationUtility configuration)
		{
			bool loopAgain=false;
			string newName=string.Empty;
			do
			{
				loopAgain=false;

				//search design top parent
				for(int i=1;i<=application.ActivePresentation.Designs.Count;i++)
				{
					//check name
					if (application.ActivePresentation.Designs[i].Name.ToLower()==name.ToLower())
						return i;
				}

				//parent is not found: stop here if no message is wanted
				if (showMessage==false)
					return -1;

				//where was the unknown top design called from?
				string newTopMaster_sketchDesignName=string.Empty;
				string newTopMaster_designLayoutName=string.Empty;
				CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions action;
				// A configured top master name gets the short dialog. Any other name gets the long
				// form, which also offers new top master names for grouped mode.
				if (configuration.topMaster_designLayoutName==name || configuration.topMaster_sketchDesignName==name)
					action=CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesign(name,ref newName,getAllDesignNames(application));
				else
					action=CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesign(name,ref newName,getAllDesignNames(application),name,configuration.topMaster_sketchDesignName,configuration.topMaster_designLayoutName,ref newTopMaster_sketchDesignName,ref newTopMaster_designLayoutName,(name==configuration.topMaster_sketchDesignName));

				//apply MessageAction
				switch (action)
				{
					// Every configured name equal to the missing one, compared case-sensitively,
					// is replaced by the user's new name and saved.
					case CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions.changeConfiguration:						
						bool reloadConfiguration=false;
						if (configuration.topMaster_designLayoutName==name)
						{
							configuration.topMaster_designLayoutName=newName;
							reloadConfiguration=true;
						}
						if (configuration.topMaster_sketchDesignName==name)
						{
							configuration.topMaster_sketchDesignName=newName;
							reloadConfiguration=true;
						}
						if (configuration.actI_designLayoutName==name)
							configuration.actI_designLayoutName=newName;
						if (configuration.actI_sketchDesignName==name)
							configuration.actI_sketchDesignName=newName;
						if (configuration.CTA_designLayoutName==name)
							configuration.CTA_designLayoutName=newName;
						if (configuration.CTA_sketchDesignName==name)
							configuration.CTA_sketchDesignName=newName;
						if (configuration.keyPoint_designLayoutName==name)
							configuration.keyPoint_designLayoutName=newName;
						if (configuration.keyPoint_sketchDesignName==name)
							configuration.keyPoint_sketchDesignName=newName;
						if (configuration.explanation_designLayoutName==name)
							configuration.explanation_designLayoutName=newName;
						if (configuration.explanation_sketchDesignName==name)
							configuration.explanation_sketchDesignName=newName;
						if (configuration.detail_designLayoutName==name)
							configuration.detail_designLayoutName=newName;
						if (configuration.detail_sketchDesignName==name)
							configuration.detail_sketchDesignName=newName;

						configuration.saveConfiguration(configuration.getDefaultConfigurationName());
						// When a top master name changed, callers may already hold the old parent
						// name. "restart" makes applyDesignToSlide retry from the start with the
						// updated names.
						if (reloadConfiguration==true)
							throw new Exception("restart");

						//search again with the new name
						name=newName;
						loopAgain=true;
						break;
					// Switches to grouped mode, where designs become custom layouts under two top
					// masters, and restarts so every lookup uses the new masters.
					case CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions.configureForMultipleLayouts:		
						configuration.mastersGroupedAsLayouts=true;
						configuration.topMaster_sketchDesignName=newTopMaster_sketchDesignName;
						configuration.topMaster_designLayoutName=newTopMaster_designLayoutName;
						configuration.saveConfiguration(configuration.getDefaultConfigurationName());
						throw new Exception("restart");
				}
			}
			while(loopAgain);
			// Reached when the dialog returned any other action, so the operation ends as a
			// cancellation.
			throw new Exception(string.Empty);
		}

		private int findCustomLayoutInTopMasterSlide(Microsoft.Office.Interop.PowerPoint.Application application,string designName,string name,ConfigurationUtility configuration)
		{
			//find design position
			int index=findTopParentLayout(application,designName,configuration);

			//search for the custom layout
			return findCustomLayout(application,designName,index,name,true,configuration);
		}

		private int findCustomLayout(Microsoft.Office.Interop.PowerPoint.Application application,int designIndex,string name,ConfigurationUtility configuration)
		{
			// The silent form: returns -1 when the layout is missing. addNewCustomLayout uses it
			// to test whether a layout already exists.
			return findCustomLayout(application,string.Empty,designIndex,name,false,configuration);
		}

		/// <summary>
		/// designIndex must be a valid 1-based design index. The layout name is matched regardless
		/// of case and its 1-based index is returned.
		/// </summary>
		private int findCustomLayout(Microsoft.Office.Interop.PowerPoint.Application application,string designName,int designIndex,string name,bool showMessage,ConfigurationUtility configuration)
		{
			string newName=string.Empty;

			//search for the layout
			for(int i=1;i<=application.ActivePresentation.Designs[designIndex].SlideMaster.CustomLayouts.Count;i++)
			{
				//check name
				if (application.ActivePresentation.Designs[designIndex].SlideMaster.CustomLayouts[i].Name.ToLower()==name.ToLower())
					return i;
			}

			//layout is not found: stop here if no message is wanted
			if (showMessage==false)
				return -1;

			//apply MessageAction
			string newTopMaster_sketchDesignName=string.Empty;
			string newTopMaster_designLayoutName=string.Empty;
			// The label "name ( design )/" has the same form that getDesignName builds for custom
			// layouts.
			CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions action=CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesign(name,ref newName,getAllDesignNames(application),name+" ( "+designName+" )/",configuration.topMaster_sketchDesignName,configuration.topMaster_designLayoutName,ref newTopMaster_sketchDesignName,ref newTopMaster_designLayoutName,(designName==configuration.topMaster_sketchDesignName));
			switch (action)
			{
				// Renames every matching role name and saves, then control reaches the
				// empty-message exception at the end of the method.
				case CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions.changeConfiguration:
					if (configuration.actI_designLayoutName==name)
						configuration.actI_designLayoutName=newName;
					if (configuration.actI_sketchDesignName==name)
						configuration.actI_sketchDesignName=newName;
					if (configuration.CTA_designLayoutName==name)
						configuration.CTA_designLayoutName=newName;
					if (configuration.CTA_sketchDesignName==name)
						configuration.CTA_sketchDesignName=newName;
					if (configuration.keyPoint_designLayoutName==name)
						configuration.keyPoint_designLayoutName=newName;
					if (configuration.keyPoint_sketchDesignName==name)
						configuration.keyPoint_sketchDesignName=newName;
					if (configuration.explanation_designLayoutName==name)
						configuration.explanation_designLayoutName=newName;
					if (configuration.explanation_sketchDesignName==name)
						configuration.explanation_sketchDesignName=newName;
					if (configuration.detail_designLayoutName==name)
						configuration.detail_designLayoutName=newName;
					if (configuration.detail_sketchDesignName==name)
						configuration.detail_sketchDesignName=newName;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				// Switches to grouped mode with the chosen top masters and restarts the design
				// application.
				case CaldeBex.Utility.HandleErrorUtility.PowerPointUnknownDesignActions.configureForMultipleLayouts:
					configuration.mastersGroupedAsLayouts=true;
					configuration.topMaster_sketchDesignName=newTopMaster_sketchDesignName;
					configuration.topMaster_designLayoutName=newTopMaster_designLayoutName;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					throw new Exception("restart");
			}
			// Reached for every action that does not throw "restart", so the caller sees a
			// cancellation.
			throw new Exception(string.Empty);
		}

		private void hideSlide(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex)
		{
			// Out-of-range indices are ignored. Hiding is done through the slide's show transition
			// flag, which the show and the handout print both follow.
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
				application.ActivePresentation.Slides[slideIndex].SlideShowTransition.Hidden=Microsoft.Office.Core.MsoTriState.msoTrue;	
		}

		private void showSlide(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex)
		{
			// The counterpart of hideSlide. Out-of-range indices are ignored here as well.
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
				application.ActivePresentation.Slides[slideIndex].SlideShowTransition.Hidden=Microsoft.Office.Core.MsoTriState.msoFalse;	
		}

		private bool isATitleSlide(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex)
		{
			// Only the ppLayoutTitle layout counts, which is why import and final design force
			// that layout onto the title slide.
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
				return application.ActivePresentation.Slides[slideIndex].Layout==PpSlideLayout.ppLayoutTitle;
			else
				return false;
		}

		private bool isAStandardSlide(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex,ConfigurationUtility configuration)
		{
			try
			{
				// Section slides are recognised by title text alone, exactly and case-sensitively,
				// against the five configured section titles. Any failure reading the title gives
				// false.
				if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
				{
					string slideTitle=getSlideTitle(slideIndex,application);
					return (slideTitle==configuration.actI_slideTitle || slideTitle==configuration.actIIScene1_slideTitle || slideTitle==configuration.actIIScene2_slideTitle || slideTitle==configuration.actIIScene3_slideTitle || slideTitle==configuration.actIIScene4_slideTitle); 
				}
				else
					return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// In grouped mode, the slide must sit on the sketch or design top master, chosen by the
		/// flag, and carry a custom layout named designName. Otherwise the design name alone must
		/// match. Both comparisons are case-sensitive. For example, with grouped mode, the flag
		/// true and sketch master "S", a slide with design "S" and layout "KP" matches "KP".
		/// </summary>
		private bool isASlideWithDesignName(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex,string designName,bool topParentIsMasterLayouts,ConfigurationUtility configuration)
		{
			//check
			if (!(slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count))
				return false;
			Microsoft.Office.Interop.PowerPoint.Slide slide=application.ActivePresentation.Slides[slideIndex];

			//find out which design is actually used
			if (configuration.mastersGroupedAsLayouts==true)
			{	
				string parentDesignName;
				if (topParentIsMasterLayouts==true)
					parentDesignName=configuration.topMaster_sketchDesignName;
				else
					parentDesignName=configuration.topMaster_designLayoutName;
				return (slide.Design.Name==parentDesignName && slide.CustomLayout.Name==designName);
			}
			return (slide.Design.Name==designName);
		}

		private bool isItAnExactlyKnownSketchLayout(Microsoft.Office.Interop.PowerPoint.Application application,string layoutName,string designName,ConfigurationUtility configuration)
		{
			// A silent lookup: a missing master simply gives false, with no dialog.
			int index=findTopParentLayout(application,designName,false,configuration);
			if (index<=0)
				return false;
		
			//find the layout in the master slide 
			for (int i=1;i<=application.ActivePresentation.Designs[index].SlideMaster.CustomLayouts.Count;i++)
			{
				// True if layoutName, ignoring case, is one of the master's custom layouts.
				// applyNewDesign uses this to decide whether the chosen name belongs to the sketch
				// master.
				if (application.ActivePresentation.Designs[index].SlideMaster.CustomLayouts[i].Name.ToLower()==layoutName.ToLower())
					return true;
			}

			return false;
		}

		private bool actWithUnknownDesign_asFinalDesign(Microsoft.Office.Interop.PowerPoint.Application application,string slideDesignName,string layoutName,int slideIndex,ConfigurationUtility configuration)
		{			
			//nothing to ask in automatic mode
			if (configuration.automaticMode)
				return true;

			return actWithUnknownDesign(application,slideDesignName,layoutName,slideIndex,false,configuration);
		}

		private bool actWithUnknownDesign_as5Mins(Microsoft.Office.Interop.PowerPoint.Application application,string slideDesignName,string layoutName,int slideIndex,ConfigurationUtility configuration)
		{			
			//in automatic mode the unknown slides are hidden
			if (configuration.automaticMode)
			{
				// In automatic mode unknown slides are hidden in every X-minutes mode instead of
				// asking the user.
				hideSlide(application,slideIndex);
				return true;
			}

			return actWithUnknownDesign(application,slideDesignName,layoutName,slideIndex,true,configuration);
		}

		/// <summary>
		/// Returns true only when the slide was shown or hidden, so the caller moves on. Every
		/// other handled action leaves false, so the caller checks the same slide again with the
		/// saved names, under which it now matches a known role. An unhandled action throws an
		/// empty-message exception.
		/// </summary>
		private bool actWithUnknownDesign(Microsoft.Office.Interop.PowerPoint.Application application,string slideDesignName,string layoutName,int slideIndex,bool xMinutesMode,ConfigurationUtility configuration)
		{
			string newName=string.Empty;

			//get info
			ArrayList allDesigns=getAllDesignNames(application);
			int designFoundIndex=-1;
			bool goToNextSlide=false;

			//ask the user what to do with the unknown layout
			HandleErrorUtility.PowerPointUnknownLayoutActions action=HandleErrorUtility.PowerPointUnknownLayout(slideDesignName,ref newName,slideIndex,allDesigns,layoutName,configuration.topMaster_sketchDesignName,configuration.topMaster_designLayoutName,xMinutesMode);
			switch(action)
			{
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsActISketch:
					configuration.actI_sketchDesignName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_sketchDesignName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsActILayout:
					configuration.actI_designLayoutName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_designLayoutName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsCTASketch:		
					configuration.CTA_sketchDesignName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_sketchDesignName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsCTALayout:	
					configuration.CTA_designLayoutName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_designLayoutName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsKPSketch:		
					configuration.keyPoint_sketchDesignName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_sketchDesignName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsKPLayout:	
					configuration.keyPoint_designLayoutName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_designLayoutName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsExplanationSketch:		
					configuration.explanation_sketchDesignName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_sketchDesignName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsExplanationLayout:	
					configuration.explanation_designLayoutName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_designLayoutName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsDetailSketch:		
					configuration.detail_sketchDesignName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_sketchDesignName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsDetailLayout:	
					configuration.detail_designLayoutName=slideDesignName;
					if (configuration.mastersGroupedAsLayouts==true)
						configuration.topMaster_designLayoutName=getDesignName(application,slideIndex);
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				// Switches to grouped mode. When the slide uses a custom layout, its label "name (
				// master )/" is longer than its name, so the design owning a layout of that name
				// is searched for. For example, "KP" against "KP ( S )/" gives 2 against 9
				// characters, and the design that lists "KP" becomes the sketch top master.
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsTopSketch:
					configuration.mastersGroupedAsLayouts=true;
					if (slideDesignName.Length!=layoutName.Length)
					{
						for (int i=0;designFoundIndex==-1 && i<allDesigns.Count;i++)
						{
							try
							{
								// Entries that fail the cast are skipped by the empty catch.
								CaldeBex.Utility.Design design=(CaldeBex.Utility.Design)allDesigns[i];
								for (int j=0;designFoundIndex==-1 && j<design.layouts.Count;j++)
								{
									if (((string)(design.layouts[j])).ToLower()==slideDesignName.ToLower())
										designFoundIndex=i;
								}
							}
							catch
							{
							}
						}
					}
					// If no design owns a layout of that name, the slide's own name is stored as
					// the top master.
					if (designFoundIndex>=0)
						configuration.topMaster_sketchDesignName=((CaldeBex.Utility.Design)allDesigns[designFoundIndex]).name;
					else
						configuration.topMaster_sketchDesignName=slideDesignName;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				// Same search as the sketch case, but the result becomes the design top master.
				case HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsTopDesign:
					configuration.mastersGroupedAsLayouts=true;
					if (slideDesignName.Length!=layoutName.Length)
					{
						for (int i=0;designFoundIndex==-1 && i<allDesigns.Count;i++)
						{
							try
							{
								CaldeBex.Utility.Design design=(CaldeBex.Utility.Design)allDesigns[i];
								for (int j=0;designFoundIndex==-1 && j<design.layouts.Count;j++)
								{
									if (((string)(design.layouts[j])).ToLower()==slideDesignName.ToLower())
										designFoundIndex=i;
								}
							}
							catch
							{
							}
						}
					}
					if (designFoundIndex>=0)
						configuration.topMaster_designLayoutName=((CaldeBex.Utility.Design)allDesigns[designFoundIndex]).name;
					else
						configuration.topMaster_designLayoutName=slideDesignName;
					configuration.saveConfiguration(configuration.getDefaultConfigurationName());
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.applyNewDesign:
					// The chosen name is applied as a sketch layout only if it is one of the
					// sketch top master's layouts. The slide is then checked again.
					applyDesignToSlide(slideIndex,newName,isItAnExactlyKnownSketchLayout(application,newName,configuration.topMaster_sketchDesignName,configuration),application,configuration);
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.showSlide:
					showSlide(application,slideIndex);
					goToNextSlide=true;
					break;
				case HandleErrorUtility.PowerPointUnknownLayoutActions.hideSlide:
					hideSlide(application,slideIndex);
					goToNextSlide=true;
					break;
				default:
					throw new Exception(string.Empty);
			}
			return goToNextSlide;
		}

		private void addNewCustomLayout(string title,int backgroundColor,int titleTextColor,bool displayCorners,int cornersColor,bool subtitle,int topMasterID,ConfigurationUtility configuration,Microsoft.Office.Interop.PowerPoint.Application application)
		{
			//check the top master
			if (topMasterID<=0 || topMasterID>application.ActivePresentation.Designs.Count)
				return;

			//the layout already exists
			if (findCustomLayout(application,topMasterID,title,configuration)>0)
				return;

			//add new slide layout
			int layoutIndex=application.ActivePresentation.Designs[topMasterID].SlideMaster.CustomLayouts.Count+1;
			// The new layout is appended after the master's current last layout and then fetched
			// by that same index.
			application.ActivePresentation.Designs[topMasterID].SlideMaster.CustomLayouts.Add(layoutIndex);
			Microsoft.Office.Interop.PowerPoint.CustomLayout layout=application.ActivePresentation.Designs[topMasterID].SlideMaster.CustomLayouts[layoutIndex];

			//set background
			layout.Name=title;
			// The layout stops following the master background and gets its own solid fill in
			// backgroundColor.
			layout.FollowMasterBackground=Microsoft.Office.Core.MsoTriState.msoFalse;
			layout.Background.Fill.Visible=Microsoft.Office.Core.MsoTriState.msoTrue;
			layout.Background.Fill.ForeColor.RGB=backgroundColor; 
			layout.Background.Fill.Transparency = 0;
			layout.Background.Fill.Solid();

			//set corners and title slide 
			Microsoft.Office.Interop.PowerPoint.Shape shape;
			if (displayCorners==true)
			{
				shape=null;

				// The subtitle form draws three equal object placeholders side by side. Their font
				// colour is set to backgroundColor and their text is cleared.
				if (subtitle==true)
				{
					//3 rectangles
					shape=layout.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderObject,16.8726f,134.9991f,205f,382.5009f);
					shape.TextFrame.TextRange.Font.Color.RGB=backgroundColor;
					shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
					shape.TextFrame.TextRange.Font.Size=36;
					shape.TextFrame.TextRange.Text=string.Empty;

					//2 
					shape=layout.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderObject,256.2507f,134.9991f,205f,382.5009f);
					shape.TextFrame.TextRange.Font.Color.RGB=backgroundColor;
					shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
					shape.TextFrame.TextRange.Font.Size=36;
					shape.TextFrame.TextRange.Text=string.Empty;

					//1
					shape=layout.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderObject,495.009f,134.9991f,205f,382.5009f);
					shape.TextFrame.TextRange.Font.Color.RGB=backgroundColor;
					shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
					shape.TextFrame.TextRange.Font.Size=36;
					shape.TextFrame.TextRange.Text=string.Empty;
				}
				else
				{
					//1 rectangle
					shape=layout.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderObject,376.8751f,16.87496f,326.2523f,506.2518f);
					shape.TextFrame.TextRange.Font.Color.RGB=backgroundColor;
					shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
					shape.TextFrame.TextRange.Font.Size=36;
					shape.TextFrame.TextRange.Text=string.Empty;

					//corner rectangle
					shape=layout.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,0f,0f,359.91f,540.15f);
					shape.Fill.Visible=Microsoft.Office.Core.MsoTriState.msoTrue;
					shape.Fill.Solid();
					shape.Fill.Transparency=0;
					shape.Fill.ForeColor.RGB=cornersColor;
					shape.Line.Visible=Microsoft.Office.Core.MsoTriState.msoFalse;
				}
			}

			//format the title placeholder
			foreach (Microsoft.Office.Interop.PowerPoint.Shape currentShape in layout.Shapes)
			{
				// Reading PlaceholderFormat fails for shapes that are not placeholders, such as
				// the corner rectangle, and the empty catch skips them.
				try
				{
					if (currentShape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderTitle)
					{
						// With a left corner rectangle, the title is narrowed and placed inside
						// that rectangle. Otherwise it spans the top of the slide.
						if (displayCorners==true && subtitle==false)
						{
							currentShape.Width=300.12f;
							currentShape.Height=90.12f;
							currentShape.Left=30f;
							currentShape.Top=225f;
						}
						else
						{
							currentShape.Width=648f;
							currentShape.Height=90f;
							currentShape.Left=36f;
							currentShape.Top=21.62504f;
						}

						currentShape.TextFrame.TextRange.Font.Color.RGB=titleTextColor;
						currentShape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
						currentShape.TextFrame.TextRange.Font.Size=36;
						
						// Brought to the front so the title is drawn over the corner rectangle
						// added before it.
						currentShape.ZOrder(MsoZOrderCmd.msoBringToFront);
					}
				}
				catch
				{
				}
			}
		}

		private string getDesignName(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex)
		{
			// Gives the design name of the slide, whatever layout it uses. Used to record top
			// master names.
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
				return application.ActivePresentation.Slides[slideIndex].Design.Name;
			else
				throw new Exception("La diapositive $"+slideIndex+" n'existe pas");
		}
		
		private string getDesignName(Microsoft.Office.Interop.PowerPoint.Application application,int slideIndex,ref string layout)
		{
			layout=string.Empty;
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
			{
				// For a custom layout, the layout name is returned and layout gets "name ( master
				// )/". Otherwise both carry the design name, so callers can tell the two forms
				// apart by comparing lengths.
				if (application.ActivePresentation.Slides[slideIndex].Layout==PpSlideLayout.ppLayoutCustom)
				{
					string name=application.ActivePresentation.Slides[slideIndex].CustomLayout.Name;
					string master=application.ActivePresentation.Slides[slideIndex].CustomLayout.Design.Name;
					layout=name+" ( "+master+" )/";
					return name;
				}
				else
				{
					string design=application.ActivePresentation.Slides[slideIndex].Design.Name;
					layout=design;
					return design;
				}
			}
			else
				throw new Exception("La diapositive $"+slideIndex+" n'existe pas");
		}

		private string getSlideTitle(int slideIndex,Microsoft.Office.Interop.PowerPoint.Application application)
		{
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
			{
				// Returns the text of the first title or centre-title placeholder, or an empty
				// string when the slide has none.
				foreach(Microsoft.Office.Interop.PowerPoint.Shape shape in application.ActivePresentation.Slides[slideIndex].Shapes)
				{
					if (shape.Type==MsoShapeType.msoPlaceholder)
					{
						//title or center title placeholder
						if (shape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderTitle || shape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderCenterTitle)
						{
							return shape.TextFrame.TextRange.Text;
						}
					}
				}
				return string.Empty;
			}
			else
				throw new Exception("La diapositive $"+slideIndex+" n'existe pas");
		}

		private void setSlideTitle(Microsoft.Office.Interop.PowerPoint.Slide slide,string text)
		{
			// Converts to an index on the slide's own application, whose active presentation must
			// be the one holding the slide.
			setSlideTitle(slide.SlideIndex,text,slide.Application);
		}

		private void setSlideTitle(int slideIndex,string text,Microsoft.Office.Interop.PowerPoint.Application application)
		{
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
			{
				// Writes into the first title or centre-title placeholder. Throws when the slide
				// has none, which the title-only layout used at import avoids.
				foreach(Microsoft.Office.Interop.PowerPoint.Shape shape in application.ActivePresentation.Slides[slideIndex].Shapes)
				{
					if (shape.Type==MsoShapeType.msoPlaceholder)
					{
						//title or center title placeholder
						if (shape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderTitle || shape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderCenterTitle)
						{
							shape.TextFrame.TextRange.Text=text;
							return;
						}
					}
				}
				throw new Exception("Le titre de la diapositive "+slideIndex+" n'a pas pu être accédée");
			}
			else
			{
				throw new Exception("La diapositive $"+slideIndex+" n'existe pas");
			}
		}

		private void applyDesignToSlide(int slideIndex,string text,string designName,bool topParentIsMasterLayouts,Microsoft.Office.Interop.PowerPoint.Application application,ConfigurationUtility configuration)
		{
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
			{
				Microsoft.Office.Interop.PowerPoint.Slide slide=application.ActivePresentation.Slides[slideIndex];
				// The title is written before the design is applied.
				setSlideTitle(slide,text);
				applyDesignToSlide(slide,designName,topParentIsMasterLayouts,application,configuration);
			}
			else
			{
				throw new Exception("La diapositive $"+slideIndex+" n'existe pas");
			}
		}

		private void applyDesignToSlide(int slideIndex,string designName,bool topParentIsMasterLayouts,Microsoft.Office.Interop.PowerPoint.Application application,ConfigurationUtility configuration)
		{
			if (slideIndex>0 && slideIndex<=application.ActivePresentation.Slides.Count)
			{
				// Applies only the design and leaves the title text as it is, as in the final
				// design pass.
				applyDesignToSlide(application.ActivePresentation.Slides[slideIndex],designName,topParentIsMasterLayouts,application,configuration);
			}
			else
			{
				throw new Exception("La diapositive "+slideIndex+" n'existe pas");
			}	
		}

		/// <summary>
		/// Retry loop: the "restart" exception, thrown after the configuration was changed, causes
		/// another attempt with the reloaded names. Any other exception, such as the empty message of
		/// a cancellation, is rethrown and ends the whole operation.
		/// </summary>
		private void applyDesignToSlide(Microsoft.Office.Interop.PowerPoint.Slide slide,string designName,bool topParentIsMasterLayouts,Microsoft.Office.Interop.PowerPoint.Application application,ConfigurationUtility configuration)
		{
			bool anotherAttemptIsNeeded=false;
			do
			{
				anotherAttemptIsNeeded=false;
				try
				{
					//find out which design is actually used
					if (configuration.mastersGroupedAsLayouts==true)
					{	
						// The flag chooses which top master to use: the sketch master for sketch
						// names, the design master for final names.
						string parentDesignName;
						if (topParentIsMasterLayouts==true)
							parentDesignName=configuration.topMaster_sketchDesignName;
						else
							parentDesignName=configuration.topMaster_designLayoutName;

						//find parent layout position
						int designParentLayoutIndex=findTopParentLayout(application,parentDesignName,configuration);

						//find design position in design parent
						int designIndex=findCustomLayoutInTopMasterSlide(application,parentDesignName,designName,configuration);

						//apply parent layout
						slide.Design=application.ActivePresentation.Designs[designParentLayoutIndex];

						//apply to layout master
						slide.CustomLayout=application.ActivePresentation.Designs[designParentLayoutIndex].SlideMaster.CustomLayouts[designIndex];
					}
					else
					{
						//just apply the design
						slide.Design=application.ActivePresentation.Designs[findTopParentLayout(application,designName,configuration)];
					}
				}
				catch (Exception e)
				{
					if (e.Message=="restart")
					{
						//start a new attempt
						anotherAttemptIsNeeded=true;
					}
					else
						throw e;
				}
			}
			while(anotherAttemptIsNeeded);
		}

		/// <summary>
		/// creates a new top slide master formatted with the parameters found in configuration
		/// </summary>
		/// <param name="masterName">name of the master slide shot</param>
		/// <param name="configuration">reference to the stored configuration</param>
		/// <param name="application">reference to the PowerPoint application</param>
		/// <returns>index of the newly created master slide</returns>
		public int createNewTopSlideMaster(string masterName,ConfigurationUtility configuration,Microsoft.Office.Interop.PowerPoint.Application application)
		{
			// The new design is appended at the end. If Add fails, the index of an existing design
			// with that name is returned instead, or -1 when there is none.
			int newMasterIndex=-1;
			try
			{
				newMasterIndex=application.ActivePresentation.Designs.Count+1;
				application.ActivePresentation.Designs.Add(masterName,newMasterIndex);
			}
			catch
			{
				return findTopParentLayout(application,masterName,false,configuration);
			}
		
			Microsoft.Office.Interop.PowerPoint.Design newDesignObject=application.ActivePresentation.Designs[newMasterIndex];

			//set master slide shot background
			newDesignObject.SlideMaster.Background.Fill.Visible=Microsoft.Office.Core.MsoTriState.msoTrue;
			// The master background is white and solid so every layout starts from the same
			// background.
			newDesignObject.SlideMaster.Background.Fill.ForeColor.RGB=16777215;
			
			newDesignObject.SlideMaster.Background.Fill.Transparency=0;
			newDesignObject.SlideMaster.Background.Fill.Solid();

			//configure the shapes of the master slide shot
			int i=1;
			// Every placeholder except the title is deleted. i advances only when a shape is kept,
			// because a deletion shifts the next placeholder into position i.
			while (i<=newDesignObject.SlideMaster.Shapes.Placeholders.Count)
			{		
				Microsoft.Office.Interop.PowerPoint.Shape shape=newDesignObject.SlideMaster.Shapes.Placeholders[i];

				if (shape.PlaceholderFormat.Type!=PpPlaceholderType.ppPlaceholderTitle)
				{
					shape.Delete();
				}
				else
				{
					shape.TextFrame.TextRange.Font.Color.RGB=0;
					shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
					shape.TextFrame.TextRange.Font.Size=36;
					i++;
				}
			}

			//configure the shapes of each layouts
			i=1;
			// Every layout except the one named exactly "secondary" is deleted, using the same
			// advance-only-when-kept rule as above.
			while (i<=newDesignObject.SlideMaster.CustomLayouts.Count)
			{		
				Microsoft.Office.Interop.PowerPoint.CustomLayout layout=newDesignObject.SlideMaster.CustomLayouts[i];

				//delete all layouts but the one to keep
				if (!layout.Name.Equals("secondary"))
				{
					layout.Delete();
				}
				else
				{
					int j=1;
					while (j<=layout.Shapes.Placeholders.Count)
					{		
						Microsoft.Office.Interop.PowerPoint.Shape shape=layout.Shapes.Placeholders[j];

						// In the kept layout only the centre title and subtitle placeholders
						// survive. They are formatted at 44 and 32 points in the configured font.
						if (shape.PlaceholderFormat.Type!=PpPlaceholderType.ppPlaceholderCenterTitle && shape.PlaceholderFormat.Type!=PpPlaceholderType.ppPlaceholderSubtitle)
						{
							shape.Delete();
						}
						else
						{
							if (shape.PlaceholderFormat.Type==PpPlaceholderType.ppPlaceholderCenterTitle)
							{
								//title shape
								shape.TextFrame.TextRange.Font.Color.SchemeColor=PpColorSchemeIndex.ppForeground;
								shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
								shape.TextFrame.TextRange.Font.Size=44;
							}
							else
							{
								//subtitle shape
								shape.TextFrame.TextRange.Font.Name=configuration.defaultFont_PowerPoint;
								shape.TextFrame.TextRange.Font.Size=32;
							}
						
							j++;
						}
					}
					i++;
				}
			}

			// The index of the new design, which addNewCustomLayout needs as topMasterID.
			return newMasterIndex;
		}

	}
}
