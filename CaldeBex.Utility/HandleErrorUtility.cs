/*
 * Shows modal error dialogs during PowerPoint document generation and story import, and returns
 * the user's choice as an enum action for the caller. Each static method creates its dialog form,
 * writes the message into a label, enables or disables options and fills combo boxes from its
 * arguments, and calls ShowDialog. It then copies edited names back through ref parameters,
 * disposes the form and returns its actionResult. The shorter overloads forward to the full ones,
 * using the design name as the display name and passing no top design names. Three methods add a
 * 'Heads Up, ' line break when the first message line runs long.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace CaldeBex.Utility
{
    public class HandleErrorUtility
    {
        /// <summary>
        /// Returned by DocumentAlreadyOpened; stopImport is also returned without showing any
        /// dialog when the file name is null or empty.
        /// </summary>
        public enum DocumentAlreadyOpenedActions
        {
            stopImport,
            continueImport
        }

        public enum PowerPointDefaultSlidesMismatchActions
        {
            doNothing,
            deleteExistingSlides,
            updateConfiguration
        }

        public enum PowerPointFormattingErrorActions
        {
            doNothing,
            deleteExistingSlides
        }

        public enum PowerPointUnknownDesignActions
        {
            doNothing,
            changeConfiguration,
            configureForMultipleLayouts
        }

        public enum PowerPointUnknownLayoutActions
        {
            doNothing,
            considerAsActISketch,
            considerAsCTASketch,
            considerAsKPSketch,
            considerAsExplanationSketch,
            considerAsDetailSketch,
            considerAsActILayout,
            considerAsCTALayout,
            considerAsKPLayout,
            considerAsExplanationLayout,
            considerAsDetailLayout,
            considerAsTopSketch,
            considerAsTopDesign,
            applyNewDesign,
            hideSlide,
            showSlide
        }


        /// <summary>
        /// Short form for callers without top design names: the two null locals passed by ref make
        /// the full overload disable the multiple-layouts option and leave no top names to write
        /// back.
        /// </summary>
        public static PowerPointUnknownDesignActions PowerPointUnknownDesign(string designName
                                                                            , ref string newDesignName
                                                                            , ArrayList designNames)
        {
            string topSketchesName = null;
            string topFinalDesignName = null;

            return PowerPointUnknownDesign(designName
                                          ,ref newDesignName
                                          , designNames
                                          , designName
                                          , string.Empty
                                          , string.Empty
                                          , ref topSketchesName
                                          , ref topFinalDesignName
                                          , false);
        }

        /// <summary>
        /// Shows the unknown-design dialog and returns the chosen action; newDesignName always
        /// receives the combo box text, while newTopSketchesName and newTopFinalDesignName are
        /// updated only if passed in non-null, so passing null opts out of the top-design choice.
        /// </summary>
        public static PowerPointUnknownDesignActions PowerPointUnknownDesign(string designName
                                                                            , ref string newDesignName
                                                                            , ArrayList designNames
                                                                            , string designDisplayName
                                                                            , string topSketchesName
                                                                            , string topFinalDesignName
                                                                            , ref string newTopSketchesName
                                                                            , ref string newTopFinalDesignName
                                                                            , bool sketchPhase)
        {
            HandleError_PowerPointUnknownDesign dialog = new HandleError_PowerPointUnknownDesign(designNames);

            dialog.label_error.Text = "PowerPoint document '" + designDisplayName + "' creation failed.\n" +
                                      "IXRANO has never met this design before:\n\n";

            // IndexOf finds the end of the first message line, which is 39 characters plus the
            // display name; a name longer than 51 characters pushes it past 90, so a line break
            // and 'Heads Up, ' are inserted after the question text.
            int linePos = dialog.label_error.Text.IndexOf('\n');
            if (linePos > 90)
                dialog.label_error.Text = dialog.label_error.Text.Replace("design before:", "design before:\nHeads Up, ");

            // If either top name is missing, multiple layouts can't be configured, so that option
            // is disabled and fillNewDesignName gets null instead of a top name.
            if (newTopSketchesName == null || newTopFinalDesignName == null)
            {
                dialog.radioButton_multipleLayouts.Enabled = false;
                dialog.fillNewDesignName(null);
            }
            else
            {
                dialog.fillNewTopDesign();
                dialog.comboBox_newTopSketches.Text = topSketchesName;
                dialog.comboBox_newTopFinalDesign.Text = topFinalDesignName;

                // fillNewDesignName receives the top sketches name during the sketch phase and the
                // top final design name otherwise.
                if (sketchPhase)
                    dialog.fillNewDesignName(topSketchesName);
                else
                    dialog.fillNewDesignName(topFinalDesignName);
            }

            // Set after the lists are filled so the combo box shows the unknown design's own name
            // when the dialog opens.
            dialog.comboBox_newDesignName.Text = designName;

            // ShowDialog blocks until the user closes the form; only then are the edited combo box
            // texts read back.
            dialog.ShowDialog();

            if (newTopSketchesName != null)
                newTopSketchesName = dialog.comboBox_newTopSketches.Text;
            if (newTopFinalDesignName != null)
                newTopFinalDesignName = dialog.comboBox_newTopFinalDesign.Text;
            newDesignName = dialog.comboBox_newDesignName.Text;
            dialog.Dispose();

            return dialog.actionResult;
        }

        /// <summary>
        /// Short form with no top design names: the full overload then disables both consider-top
        /// options, and the display name is the design name.
        /// </summary>
        public static PowerPointUnknownLayoutActions PowerPointUnknownLayout(string designName
                                                                            , ref string newDesignName
                                                                            , int slideNumber
                                                                            , ArrayList designNames
                                                                            , bool fromScalingError)
        {
            return PowerPointUnknownLayout(designName
                                          ,ref newDesignName
                                          , slideNumber
                                          , designNames
                                          , designName
                                          , null
                                          , null
                                          , fromScalingError);
        }

        /// <summary>
        /// Shows the unknown-layout dialog for one slide and returns the chosen action; only
        /// newDesignName is written back.
        /// </summary>
        public static PowerPointUnknownLayoutActions PowerPointUnknownLayout(string designName
                                                                            , ref string newDesignName
                                                                            , int slideNumber
                                                                            , ArrayList designNames
                                                                            , string designDisplayName
                                                                            , string topSketchesName
                                                                            , string topFinalDesignName
                                                                            , bool fromScalingError)
        {
            HandleError_PowerPointUnknownLayout dialog = new HandleError_PowerPointUnknownLayout(designNames);

            // Hiding or showing the slide is not offered when the layout problem was found during
            // scaling.
            if (fromScalingError)
            {
                dialog.radioButton_hideSlide.Enabled = false;
                dialog.radioButton_showSlide.Enabled = false;
            }

            dialog.label_error.Text = "PowerPoint document '" + designDisplayName + "': " +
                                      "IXRANO has never met this design before:\n\n" +
                                      "(Slide number: " + slideNumber + ").\n";

            // The first line is 64 characters plus the display name, so a name longer than 34
            // characters passes 98 and triggers the 'Heads Up, ' line break.
            int linePos = dialog.label_error.Text.IndexOf('\n');
            if (linePos > 98)
                dialog.label_error.Text = dialog.label_error.Text.Replace("design before:", "design before:\nHeads Up, ");
            // Null top names disable the consider-top options; with both names non-empty the list
            // is filled twice, once per top design with the second flag true; if either is empty
            // the options stay enabled but the list is filled as for null.
            if (topSketchesName == null || topFinalDesignName == null)
            {
                dialog.radioButton_considerTopSketch.Enabled = false;
                dialog.radioButton_considerTopFinalDesign.Enabled = false;

                dialog.fillNewDesignName(null, false);
            }
            else if (topSketchesName.Length > 0 && topFinalDesignName.Length > 0)
            {
                dialog.fillNewDesignName(topSketchesName, false);
                dialog.fillNewDesignName(topFinalDesignName, true);
            }
            else
                dialog.fillNewDesignName(null, false);

            dialog.comboBox_newDesignName.Text = designName;

            // Called after the lists and texts are set and before the dialog is shown, so it acts
            // on their final contents.
            dialog.selectFirstItem();
            dialog.ShowDialog();

            newDesignName = dialog.comboBox_newDesignName.Text;
            dialog.Dispose();

            return dialog.actionResult;
        }

        /// <summary>
        /// Reports that the default presentation holds the wrong number of slides; for example, 3
        /// and 1 give 'contains 3 slides instead of 1'. The dialog has no inputs to read back.
        /// </summary>
        public static PowerPointDefaultSlidesMismatchActions PowerPointDefaultSlidesMismatch(int slidesNumber, int defaultSlidesNumber)
        {
            HandleError_PowerPointDefaultSlidesMismatch dialog = new HandleError_PowerPointDefaultSlidesMismatch();

            dialog.label_error.Text = "The default PowerPoint document contains " +
                                      slidesNumber +
                                      " slides instead of " +
                                      defaultSlidesNumber +
                                      ", which is incompatible with Anyplan.";

            dialog.ShowDialog();
            dialog.Dispose();

            return dialog.actionResult;
        }

        /// <summary>
        /// With manualCorrectionByUser true only the dialog appears and exception is not used;
        /// otherwise a message box with exception.Message is shown first, so exception must be
        /// non-null on that path.
        /// </summary>
        public static PowerPointFormattingErrorActions PowerPointFormattingError(Exception exception
                                                                                , bool manualCorrectionByUser)
        {
            HandleError_PowerPointFormattingError dialog = new HandleError_PowerPointFormattingError();

            if (manualCorrectionByUser == true)
                dialog.label_error.Text = "Correction cannot be done automatically, despite the use of a customized default presentation.\n" +
                                          "Please delete the existing slides and proceed manually.";
            else
            {
                System.Windows.Forms.MessageBox.Show("A formatting error occurred after PowerPoint document creation:" +
                                                     "\n------\n" +
                                                     exception.Message +
                                                     "\n------" +
                                                     "\n\nThis may be due to an unexpected slide layout, or a use of custom templates.\n" +
                                                     "You may go on with the Anyplan run, or you may stop and check the generated document.",
                                                     "Formatting error");

                dialog.label_error.Text = "You may check the generated PowerPoint document (change configuration eventually)\n" +
                                          "and start again the Anyplan run.";
            }
            dialog.ShowDialog();
            dialog.Dispose();

            return dialog.actionResult;
        }

        /// <summary>
        /// Asks what to do when the story's PowerPoint document is already open; a null or empty
        /// file name returns stopImport without showing anything.
        /// </summary>
        public static DocumentAlreadyOpenedActions DocumentAlreadyOpened(string storyFilename)
        {
            if (storyFilename == null || storyFilename.Length <= 0)
                return DocumentAlreadyOpenedActions.stopImport;

            HandleError_DocumentAlreadyOpened dialog = new HandleError_DocumentAlreadyOpened();

            // LastIndexOf returns -1 when there is no backslash, so Substring(0, Length) keeps the
            // whole name; for 'C:\Docs\story.ppt' it yields 'story.ppt'.
            int idx = storyFilename.LastIndexOf('\\');

            dialog.label_question.Text = "The PowerPoint document '" +
                                         storyFilename.Substring(idx + 1, storyFilename.Length - idx - 1) +
                                         "' is already opened.\n\n" +
                                         "If you want to modify this document," +
                                         " print it or send it by mail, stop this import in progress. " +
                                         " It will be updated in one singlePhotoPath.";

            // The first line is 45 characters plus the file name, so a name longer than 41
            // characters passes 86; the replaced text matches the double space formed by '. ' and
            // ' It will'.
            int linePos = dialog.label_question.Text.IndexOf('\n');
            if (linePos > 86)
                dialog.label_question.Text = dialog.label_question.Text.Replace("  It will", "\nHeads Up," +
					" It will");

            dialog.ShowDialog();
            dialog.Dispose();

            return dialog.actionResult;
        }
    }
}
