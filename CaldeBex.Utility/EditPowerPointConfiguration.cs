/*
 * Shows a modal dialog that edits a ConfigurationUtility in place: fonts, whether design masters
 * are grouped as layouts, the sketch and slide master designs, five layout and five slide names,
 * and three follow-up action choices. The constructor fills the controls through
 * loadConfiguration. The order of steps there matters, because the layout and slide loaders read
 * the design combos' Text and the grouping flag. While the user edits, checkbox and combo handlers
 * keep the item lists in step, and the automatic mode box writes into the configuration at once.
 * OK copies the other controls back, maps the action combos to enums and saves to the default
 * file. Restore Defaults rewrites and rereads that file, then refreshes the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CaldeBex.Utility
{
    /// <summary>
    /// Edits go to the object held in currentConfiguration. Only okButton_Click and
    /// restoreDefaultButton_Click write a file; the other handlers change controls, the form's
    /// fields, or the in-memory configuration.
    /// </summary>
    public class EditPowerPointConfiguration : Form
    {
        /// <summary>
        /// Read by loadConfiguration, written field by field by okButton_Click and by the automatic
        /// mode handler, and saved or reloaded by the OK and Restore Defaults buttons.
        /// </summary>
        private ConfigurationUtility currentConfiguration;
        /// <summary>
        /// Picks the branch in every loader: when true, layouts of one chosen design are offered;
        /// when false, plain design names are offered. Once loading has run, it follows
        /// groupMastersAction1.Checked through useDesignMastersAsLayouts_CheckedChanged.
        /// </summary>
        private bool canMastersBeGroupedAsLayouts;
        /// <summary>
        /// Every loader walks the whole list and reads Count first, so it must not be null. An
        /// empty list leaves the design, layout and slide combos without items, though saved names
        /// can still appear as Text.
        /// </summary>
        private System.Collections.ArrayList designNames;

        /// <summary>
        /// designNames must hold Design objects. The loaders cast each element and read name and
        /// layouts from it. canMastersBeGroupedAsLayouts only seeds the field; loadConfiguration
        /// replaces it with the stored setting.
        /// </summary>
        public EditPowerPointConfiguration( ConfigurationUtility currentConfiguration, bool canMastersBeGroupedAsLayouts, System.Collections.ArrayList designNames)
        {
            // InitializeComponent must run first: it creates the controls and wires the
            // CheckedChanged handlers that the double toggle in loadConfiguration depends on.
            InitializeComponent();
            
            // All three fields must be set before loadConfiguration, since it and the loaders it
            // triggers read them.
            this.currentConfiguration = currentConfiguration;
            this.canMastersBeGroupedAsLayouts = canMastersBeGroupedAsLayouts;
            this.designNames = designNames;

            // The configuration is loaded before the tooltips are set. The tooltips use the label
            // texts as titles, and those texts come from InitializeComponent, so this order has no
            // effect on them.
            loadConfiguration();

            // me is reused as the tooltip body for each control in turn. Most ToolTips show the
            // same text on an input control and on its label, while the two checkboxes each get
            // one control.
            string me = string.Empty;

            me = "Configuration file: Located in the program files folder.  On 32 bit machines it is under c:\\program files\\Northwind Academy";
            // Environment.NewLine puts the second sentence on its own line inside the tooltip.
            me += Environment.NewLine + "On 64 bit machines it is under c:\\program files (x86)\\Northwind Academy";

            // ToolTipTitle belongs to the ToolTip component and applies to every control it
            // covers, so a pair of controls needs its own ToolTip to get its own title.
            toolTip29.ToolTipTitle = automaticModeCheckedBox.Text;
            toolTip29.SetToolTip(this.automaticModeCheckedBox ,me);

            me = "Default font used in scripts and visSum in Microsoft Word";
            toolTip20.ToolTipTitle = label3.Text;
            toolTip20.SetToolTip(this.defaultFontTextBox_Word,me);
            toolTip20.SetToolTip(this.label3, me);

            me = "Default font used in visual presentations and outputs in Microsoft PowerPoint";
            toolTip21.ToolTipTitle = label4.Text;
            toolTip21.SetToolTip(this.defaultFontTextBox_PowerPoint, me);
            toolTip21.SetToolTip(this.label4, me);

            me = "The master sketch that starts up the show";
            toolTip15.ToolTipTitle = label9.Text;
            toolTip15.SetToolTip(this.actILayoutComboBox, me);
            toolTip15.SetToolTip(this.label9, me);

            me = "The ACT I master layout";
            toolTip16.ToolTipTitle = label10.Text;
            toolTip16.SetToolTip(this.ctaLayoutComboBox, me);
            toolTip16.SetToolTip(this.label10, me);

            me = "The SEGMENT master layout";
            toolTip17.ToolTipTitle = label11.Text;
            toolTip17.SetToolTip(this.keyPointLayoutComboBox, me);
            toolTip17.SetToolTip(this.label11, me);

            me = "The CTA master layout";
            toolTip18.ToolTipTitle = label12.Text;
            toolTip18.SetToolTip(this.explanationLayoutComboBox, me);
            toolTip18.SetToolTip(this.label12, me);

            me = "The EXPLANATION master layout";
            toolTip19.ToolTipTitle = label13.Text;
            toolTip19.SetToolTip(this.detailLayoutComboBox, me);
            toolTip19.SetToolTip(this.label13, me);

            me = "The DETAIL master layout";
            toolTip22.ToolTipTitle = label14.Text;
            toolTip22.SetToolTip(this.actISlideComboBox, me);
            toolTip22.SetToolTip(this.label14, me);

            me = "The slide that is displayed when the user selects SKETCH ON PAPER";
            toolTip23.ToolTipTitle = label21.Text;
            toolTip23.SetToolTip(this.ctaSlideComboBox, me);
            toolTip23.SetToolTip(this.label21, me);

            me = "The slide that is displayed when the user selects SKETCH ON SCREEN";
            toolTip24.ToolTipTitle = label22.Text;
            toolTip24.SetToolTip(this.keyPointSlideComboBox, me);
            toolTip24.SetToolTip(this.label22, me);

            me = "The slide that opens up the narration editor the first time and then does what the user requested the first time.";
            toolTip25.ToolTipTitle = label23.Text;
            toolTip25.SetToolTip(this.explanationSlideComboBox, me);
            toolTip25.SetToolTip(this.label23, me);

            me = "The slide that opens up the narration editor.";
            toolTip26.ToolTipTitle = label24.Text;
            toolTip26.SetToolTip(this.detailSlideComboBox, me);
            toolTip26.SetToolTip(this.label24, me);

            me = "After the user imports the story, do this based upon how the story was created.";
            toolTip10.ToolTipTitle = label16.Text;
            toolTip10.SetToolTip(this.afterImportCombo, me);
            toolTip10.SetToolTip(this.label16, me);

            me = "After the user chooses X number of minutes, do this";
            toolTip11.ToolTipTitle = label18.Text;
            toolTip11.SetToolTip(this.afterSetToXMinutesMasterCombo, me);
            toolTip11.SetToolTip(this.label18, me);

            me = "After the user chooses the Final Edit from SKETCHER, do this.";
            toolTip14.ToolTipTitle = label25.Text;
            toolTip14.SetToolTip(this.afterFinalDesignCombo, me);
            toolTip14.SetToolTip(this.label25, me);

            me = "Use the design masters as groups of layouts";
            // The checkbox has no separate label, so its own Text serves as the title.
            toolTip12.ToolTipTitle = groupMastersAction1.Text;
            toolTip12.SetToolTip(this.groupMastersAction1, me);

            me = "The master sketch that lets the user select ACT I in SKETCHER";
            toolTip6.ToolTipTitle = label27.Text;
            toolTip6.SetToolTip(this.sketchMasterDesignComboBox , me);
            toolTip6.SetToolTip(this.label27, me);

            me = "The master design whose layouts are used for the slides";
            toolTip13.ToolTipTitle = label26.Text;
            toolTip13.SetToolTip(this.slideMasterDesignComboBox, me);
            toolTip13.SetToolTip(this.label26, me);

            // Focus starts on the automatic mode box, which has TabIndex 0.
            this.automaticModeCheckedBox.Select();

        }


        /// <summary>
        /// Disposing the components container also disposes every ToolTip created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths, so the Form still releases its own resources when
            // disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This closes without saving. Values already pushed into currentConfiguration, such as
        /// automaticMode, stay changed in memory.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so pressing Escape reaches this handler
            // too.
            this.Close();
        }

        /// <summary>
        /// Called from the constructor and again after Restore Defaults. It sets the controls and
        /// the fields they drive, and through the automatic mode handler it can touch
        /// currentConfiguration, but it never writes a file.
        /// </summary>
        private void loadConfiguration()
        {
            
                // This assignment raises CheckedChanged when the value differs, and that handler
                // writes automaticMode straight back into currentConfiguration. So it is a no-op
                // when loading, but any later click changes the in-memory configuration at once,
                // even if the dialog is then cancelled.
                this.automaticModeCheckedBox.Checked = currentConfiguration.automaticMode;
                // The fonts are free text and are saved back exactly as they appear in the boxes,
                // so an empty box saves an empty font name.
                this.defaultFontTextBox_Word.Text =  currentConfiguration.get_defaultFont_Word(true);
                this.defaultFontTextBox_PowerPoint.Text =  currentConfiguration.get_defaultFont_PowerPoint(true);


                // Enabled is set only here, from the constructor argument. When the caller passes
                // false, the user cannot change grouping, yet the loaded stored value still drives
                // the lists, because setting Checked in code works on a disabled box.
                this.groupMastersAction1.Enabled = canMastersBeGroupedAsLayouts;
                this.groupMastersAction1.Checked = currentConfiguration.get_mastersGroupedAsLayouts(true);
                // Setting Checked to the value it already holds raises no CheckedChanged. Flipping
                // it twice ends on the loaded value but makes
                // useDesignMastersAsLayouts_CheckedChanged run at least once. That handler
                // overwrites canMastersBeGroupedAsLayouts with the loaded setting, sets the
                // Enabled state of both design combos, and refills every layout and slide list.
                this.groupMastersAction1.Checked = !this.groupMastersAction1.Checked;
                // Worked example: with a stored true, the first flip sets false, and the handler
                // empties both design Texts and lists plain design names. The second flip sets
                // true, enables both design combos and lists design names in them. With a stored
                // false, it flips to true and back to false, ending with the combos disabled.
                // Either way both design Texts end up empty.
                this.groupMastersAction1.Checked = !this.groupMastersAction1.Checked;

                // These Enabled values come from the constructor argument. The double toggle above
                // has already replaced them with values based on the stored setting, so these
                // lines decide the final state.
                this.sketchMasterDesignComboBox.Enabled = canMastersBeGroupedAsLayouts;
                // This must come after the double toggle. Its false pass emptied this Text, and
                // only this line puts the saved name back.
                this.sketchMasterDesignComboBox.Text = currentConfiguration.get_topMaster_sketchDesignName(true);
                this.slideMasterDesignComboBox.Enabled = canMastersBeGroupedAsLayouts;
                this.slideMasterDesignComboBox.Text = currentConfiguration.get_topMaster_designLayoutName(true);
                // The design lists are filled only after each combo's Text has been set. The
                // layout and slide loaders below match that Text against design names, so setting
                // the two design names first is what picks which design's layouts are offered.
                loadDesignOptions();


                // These combos keep the default DropDown style, which accepts free text, so a
                // saved name shows as Text even when no item matches it.
                this.actILayoutComboBox.Text = currentConfiguration.get_actI_sketchDesignName(true);
                this.ctaLayoutComboBox.Text = currentConfiguration.get_CTA_sketchDesignName(true);
                this.keyPointLayoutComboBox.Text = currentConfiguration.get_keyPoint_sketchDesignName(true);
                this.explanationLayoutComboBox.Text = currentConfiguration.get_explanation_sketchDesignName(true);
                this.detailLayoutComboBox.Text = currentConfiguration.get_detail_sketchDesignName(true);
                // This fills the five section layout combos from the design named in the sketch
                // master combo. It runs after their Text is set, so the saved names stay shown
                // even when they are not in the new item list.
                loadMasterLayoutsOptions();

                
                // These are set the same way as the layout names, and depend on the slide master
                // name set just above.
                this.actISlideComboBox.Text = currentConfiguration.get_actI_designLayoutName(true);
                this.ctaSlideComboBox.Text = currentConfiguration.get_CTA_designLayoutName(true);
                this.keyPointSlideComboBox.Text = currentConfiguration.get_keyPoint_designLayoutName(true);
                this.explanationSlideComboBox.Text = currentConfiguration.get_explanation_designLayoutName(true);
                this.detailSlideComboBox.Text = currentConfiguration.get_detail_designLayoutName(true);
                // This does the same for the five slide combos, using the design named in the
                // slide master combo.
                loadSlideOptions();

                // The case indices must follow the item order set for afterImportCombo in
                // InitializeComponent: paper, screen, narration, do nothing, then "No choice" at
                // 4. Any value without its own case, including noChoice, maps to 4. okButton_Click
                // reverses this mapping, so change both places together.
                switch ( currentConfiguration.after_import_choice )
                {
                    // Example: a stored writeNarration selects index 2, "Write narration", and
                    // okButton_Click turns index 2 back into writeNarration.
                    case actAfterImportStoryActions.sketchPaper :
                        this.afterImportCombo.SelectedIndex = 0;
                        break;

                    case actAfterImportStoryActions.sketchScreen:
                        this.afterImportCombo.SelectedIndex = 1;
                        break;

                    case actAfterImportStoryActions.writeNarration:
                        this.afterImportCombo.SelectedIndex = 2;
                        break;

                    case actAfterImportStoryActions.doNothing:
                        this.afterImportCombo.SelectedIndex = 3;
                        break;


                    default:
                        // The combo is a DropDownList with five items, so SelectedIndex must be
                        // between 0 and 4 or the setter throws. Sending every other value to 4
                        // keeps it in range.
                        this.afterImportCombo.SelectedIndex = 4;
                        break;
                }

                // This maps to "Launch show", "Do nothing", "No choice" in that item order.
                // Anything else selects index 2.
                switch (currentConfiguration.after_set_to_x_minutes_choice )
                {
                    case actAfterSetToXMinutesModeActions.launchShow:

                        // Example: a stored launchShow selects index 0, "Launch show".
                        this.afterSetToXMinutesMasterCombo.SelectedIndex = 0;
                        break;

                    case actAfterSetToXMinutesModeActions.doNothing:
                        this.afterSetToXMinutesMasterCombo.SelectedIndex = 1;
                        break;

                    default:
                        this.afterSetToXMinutesMasterCombo.SelectedIndex = 2;
                        break;
                }

                // The indices follow the item order of afterFinalDesignCombo: "Edit slide", "Do
                // nothing", "No choice".
                switch ( this.currentConfiguration.after_apply_final_design_choice )
                {
                    case actAfterSetFinalDesignActions.editSlide:
                        this.afterFinalDesignCombo.SelectedIndex = 0;
                        break;
                    
                    case actAfterSetFinalDesignActions.doNothing:
                        this.afterFinalDesignCombo.SelectedIndex = 1;
                        break;
               
                    default:
                        // The default keeps the index inside the three-item list even for an enum
                        // value with no case of its own.
                        this.afterFinalDesignCombo.SelectedIndex = 2;
                        break;
                }
        }

        /// <summary>
        /// This lists every design name in the two master design combos, but only when masters are
        /// grouped as layouts. Otherwise their items stay as they were, and the combos are disabled
        /// anyway. Both combos are Sorted, so item order does not follow designNames.
        /// </summary>
        private void loadDesignOptions()
        {

            // Both blocks test the same flag, so the two design combos are refilled together or
            // not at all.
            if (canMastersBeGroupedAsLayouts)
            {
                // Clearing first stops duplicates from piling up, since
                // useDesignMastersAsLayouts_CheckedChanged calls this method each time grouping
                // turns on.
                this.sketchMasterDesignComboBox.Items.Clear();

                // Every element of designNames is cast to Design. An element of any other type
                // throws InvalidCastException here.
                for (int i = 0; i < this.designNames.Count; i++)
                    this.sketchMasterDesignComboBox.Items.Add(((Design)this.designNames[i]).name);
            }

            if (canMastersBeGroupedAsLayouts)
            {
                this.slideMasterDesignComboBox.Items.Clear();

                // The same names go into both combos, so the sketch and slide master combos end
                // with identical item sets.
                for (int i = 0; i < this.designNames.Count; i++)
                    this.slideMasterDesignComboBox.Items.Add(((Design)this.designNames[i]).name);


            }

        }

        /// <summary>
        /// This rebuilds the items of the five section layout combos. When grouped, it uses the
        /// layouts of each design whose name matches the sketch master combo Text, ignoring case.
        /// When not grouped, it uses every design name.
        /// </summary>
        private void loadMasterLayoutsOptions()
        {

            // Clearing first keeps repeated calls from selection and checkbox events from piling
            // up duplicate entries.
            this.actILayoutComboBox.Items.Clear();
            this.ctaLayoutComboBox.Items.Clear();
            this.keyPointLayoutComboBox.Items.Clear();
            this.explanationLayoutComboBox.Items.Clear();
            this.detailLayoutComboBox.Items.Clear();

     

            // Example: with designs "Blue" and "Green" and a sketch master Text of "blue", only
            // "Blue" matches, and its layouts fill all five combos, while "Green" adds nothing.
            if (this.canMastersBeGroupedAsLayouts)
            {
                // Nothing breaks out of this loop. If two designs share a name that differs only
                // in case, both sets of layouts are added. If nothing matches, including when the
                // Text is empty after ungrouping, the lists stay empty.
                for (int i = 0; i < this.designNames.Count; i++)
                    if ((( Design)this.designNames[i]).name.ToLower () == this.sketchMasterDesignComboBox.Text.ToLower() )
                    {
                        // One array feeds all five combos, so they always offer the same choices.
                        object[] layouts1 = ((Design)this.designNames[i]).layouts.ToArray();
                        // Each layout is shown by its ToString text, and that text, read back
                        // through the combo's Text, is what okButton_Click saves.
                        this.actILayoutComboBox.Items.AddRange(layouts1);
                        this.ctaLayoutComboBox.Items.AddRange(layouts1);
                        this.keyPointLayoutComboBox.Items.AddRange(layouts1);
                        this.explanationLayoutComboBox.Items.AddRange(layouts1);
                        this.detailLayoutComboBox.Items.AddRange(layouts1);
                    }
            }
            else
                for (int i = 0; i < this.designNames.Count; i++)
                {
                    // Ungrouped, each section combo lists design names instead of layouts. For
                    // example, designs Blue and Green give two items in each of the five combos.
                    this.actILayoutComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.ctaLayoutComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.keyPointLayoutComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.explanationLayoutComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.detailLayoutComboBox.Items.Add(((Design)this.designNames[i]).name);
                }




        }

        /// <summary>
        /// This mirrors loadMasterLayoutsOptions for the five slide combos, keyed on the slide
        /// master design combo instead of the sketch master combo.
        /// </summary>
        private void loadSlideOptions()
        {

            // Clearing all five first means a change of design drops the previous design's slides,
            // even when the new name matches nothing.
            this.actISlideComboBox.Items.Clear();
            this.ctaSlideComboBox.Items.Clear();
            this.keyPointSlideComboBox.Items.Clear();
            this.explanationSlideComboBox.Items.Clear();
            this.detailSlideComboBox.Items.Clear();

       

            if (this.canMastersBeGroupedAsLayouts)
            {
                // Matching ignores case, and every match is added. When no design matches, the
                // slide lists are left empty.
                for (int i = 0; i < this.designNames.Count; i++)
                    if ( this.slideMasterDesignComboBox.Text.ToLower ()  == ((Design)this.designNames[i]).name.ToLower())
                    {
                        object[] layouts1 =  ((Design)this.designNames[i]).layouts.ToArray();
                        this.actISlideComboBox.Items.AddRange(layouts1);
                        this.ctaSlideComboBox.Items.AddRange(layouts1);
                        this.keyPointSlideComboBox.Items.AddRange(layouts1);
                        this.explanationSlideComboBox.Items.AddRange(layouts1);
                        this.detailSlideComboBox.Items.AddRange(layouts1);
                    }
            }
            else
                for (int i = 0; i < this.designNames.Count; i++)
                {
                    this.actISlideComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.ctaSlideComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.keyPointSlideComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.explanationSlideComboBox.Items.Add(((Design)this.designNames[i]).name);
                    this.detailSlideComboBox.Items.Add(((Design)this.designNames[i]).name);
                }
            

        }

        /// <summary>
        /// This copies every control back into currentConfiguration and then writes it to the
        /// default configuration file. Combo Text values are stored as typed, even when they are
        /// not one of the listed items.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {


            // Text is copied as is, with no check against the item lists.
            this.currentConfiguration.defaultFont_Word = this.defaultFontTextBox_Word.Text;
            this.currentConfiguration.defaultFont_PowerPoint = this.defaultFontTextBox_PowerPoint.Text;


            // The checkbox state is saved even when the box is disabled, so in that case the
            // loaded value goes back unchanged.
            this.currentConfiguration.mastersGroupedAsLayouts = this.groupMastersAction1.Checked;

            this.currentConfiguration.topMaster_sketchDesignName = this.sketchMasterDesignComboBox.Text;
            this.currentConfiguration.actI_sketchDesignName = this.actILayoutComboBox.Text;
            this.currentConfiguration.CTA_sketchDesignName = this.ctaLayoutComboBox.Text;
            this.currentConfiguration.keyPoint_sketchDesignName = this.keyPointLayoutComboBox.Text;
            this.currentConfiguration.explanation_sketchDesignName = this.explanationLayoutComboBox.Text;
            this.currentConfiguration.detail_sketchDesignName = this.detailLayoutComboBox.Text;

            this.currentConfiguration.topMaster_designLayoutName = this.slideMasterDesignComboBox.Text;
            this.currentConfiguration.actI_designLayoutName = this.actISlideComboBox.Text;
            this.currentConfiguration.CTA_designLayoutName = this.ctaSlideComboBox.Text;
            this.currentConfiguration.keyPoint_designLayoutName = this.keyPointSlideComboBox.Text;
            this.currentConfiguration.explanation_designLayoutName = this.explanationSlideComboBox.Text;
            this.currentConfiguration.detail_designLayoutName = this.detailSlideComboBox.Text;

            // The index-to-enum mapping must mirror the switch in loadConfiguration. Index 4, or
            // -1 if nothing is selected, becomes noChoice.
            switch (this.afterImportCombo.SelectedIndex )
            {
                // Example: choosing "Sketch on screen" at index 1 stores sketchScreen.
                case 0:
                    this.currentConfiguration.after_import_choice = actAfterImportStoryActions.sketchPaper;
                    break;

                case 1:
                    this.currentConfiguration.after_import_choice = actAfterImportStoryActions.sketchScreen;
                    break;

                case 2:
                    this.currentConfiguration.after_import_choice = actAfterImportStoryActions.writeNarration;
                    break;

                case 3:
                    this.currentConfiguration.after_import_choice = actAfterImportStoryActions.doNothing;
                    break;


                default:
                    this.currentConfiguration.after_import_choice = actAfterImportStoryActions.noChoice;
                    break;
            }

            // Mirrors the after-set-to-X-minutes switch in loadConfiguration. Anything but 0 or 1
            // becomes noChoice.
            switch (this.afterSetToXMinutesMasterCombo.SelectedIndex )
            {
                case 0:

                    this.currentConfiguration.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.launchShow;
                    break;

                case 1:
                    this.currentConfiguration.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.doNothing;
                    break;

                default:
                    this.currentConfiguration.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.noChoice;
                    break;
            }

            // Mirrors the after-applying-the-final-design switch in loadConfiguration.
            switch (this.afterFinalDesignCombo.SelectedIndex )
            {
                // Example: choosing "Do nothing" at index 1 stores doNothing, which
                // loadConfiguration turns back into index 1.
                case 0:
                    this.currentConfiguration.after_apply_final_design_choice = actAfterSetFinalDesignActions.editSlide;
                    break;

                case 1:
                    this.currentConfiguration.after_apply_final_design_choice = actAfterSetFinalDesignActions.doNothing;
                    break;

                default:
                    this.currentConfiguration.after_apply_final_design_choice = actAfterSetFinalDesignActions.noChoice;
                    break;
            }

        
        

            // Saving happens before the message and Close, so the file is written whichever way
            // the dialog is later dismissed.
            this.currentConfiguration.saveConfiguration(this.currentConfiguration.getDefaultConfigurationName ());



            // If saveConfiguration throws, the exception leaves this handler first, so neither
            // this message nor Close runs.
            System.Windows.Forms.MessageBox.Show("Configuration was updated on default config file", "IXRANO Toolbox Notification");
            this.Close();
        }

        /// <summary>
        /// The order matters. The default file is rewritten first, then read back into
        /// currentConfiguration, and only then are the controls refreshed from it. Refreshing
        /// earlier would show the old values.
        /// </summary>
        private void restoreDefaultButton_Click(object sender, EventArgs e)
        {
            // Nothing is confirmed with the user. The default file is overwritten at once, and
            // Cancel afterwards does not bring the old settings back.
            this.currentConfiguration.restoreDefaultConfiguration (this.currentConfiguration.getDefaultConfigurationName (), true);
            this.currentConfiguration.loadConfiguration (this.currentConfiguration.getDefaultConfigurationName());
            // The form's loadConfiguration reruns its whole sequence, including the double toggle,
            // so the item lists are rebuilt for the restored grouping setting.
            this.loadConfiguration();

            return;
        }

        /// <summary>
        /// This is wired to the sketch master design combo. Choosing another design replaces the
        /// section layout lists with that design's layouts. The typed Text of the section combos is
        /// not reset here.
        /// </summary>
        private void sketchMasterDesignComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {



            // Typing a name that is not an item does not change SelectedIndex, so the layout lists
            // are refreshed only when an item is picked or its text is matched.
            this.loadMasterLayoutsOptions();


        }

        /// <summary>
        /// This is wired to the slide master design combo, so choosing a design refreshes only the
        /// slide combos.
        /// </summary>
        private void slideMasterDesignComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.loadSlideOptions();
         
        }

        /// <summary>
        /// The flag is written straight into the shared configuration object rather than waiting
        /// for OK. Cancel closes without reverting it, though it reaches the file only when
        /// something later saves.
        /// </summary>
        private void automaticModeCheckedBox_CheckedChanged(object sender , EventArgs e)
        {
            this.currentConfiguration.automaticMode = this.automaticModeCheckedBox.Checked;
        }

        /// <summary>
        /// The checkbox becomes the source of canMastersBeGroupedAsLayouts. Every loader below
        /// reads that field, so it must be set before they run.
        /// </summary>
        private void useDesignMastersAsLayouts_CheckedChanged(object sender, EventArgs e)
        {
            this.canMastersBeGroupedAsLayouts = this.groupMastersAction1.Checked;


                if (this.groupMastersAction1.Checked)
                {
                    this.slideMasterDesignComboBox.Enabled = true;
                    this.sketchMasterDesignComboBox.Enabled = true;
                    // The design Text is left as it is here. After ungrouping and then grouping
                    // again, both Texts are empty, so the layout and slide loaders below match
                    // nothing and leave their lists empty until a design is chosen.
                    this.loadDesignOptions();
                }
                else
                {
                    this.slideMasterDesignComboBox.Enabled = false;
                    // The design names are cleared when ungrouping so the loaders fall back to
                    // plain design names. Pressing OK afterwards saves these names as empty.
                    this.slideMasterDesignComboBox.Text = string.Empty;
                    this.sketchMasterDesignComboBox.Enabled = false;
                    this.sketchMasterDesignComboBox.Text = string.Empty;
                }

            // Both lists are rebuilt whichever way the box changed, because the kind of item they
            // hold switches between layouts and design names.
            this.loadMasterLayoutsOptions();
            this.loadSlideOptions();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. Every ToolTip is created on the components container, so Dispose
        /// frees them with it. The three action combos get fixed item orders that the index
        /// switches depend on, and DropDownList style so only listed items can be picked. The
        /// handlers are wired here. okButton is the AcceptButton, so Enter runs the save path.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.defaultFontTextBox_Word = new System.Windows.Forms.TextBox();
            this.defaultFontTextBox_PowerPoint = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip20 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip21 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip15 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip16 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip17 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip18 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip19 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip22 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip23 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip24 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip25 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip26 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.detailSlideComboBox = new System.Windows.Forms.ComboBox();
            this.explanationSlideComboBox = new System.Windows.Forms.ComboBox();
            this.keyPointSlideComboBox = new System.Windows.Forms.ComboBox();
            this.ctaSlideComboBox = new System.Windows.Forms.ComboBox();
            this.actISlideComboBox = new System.Windows.Forms.ComboBox();
            this.slideMasterDesignComboBox = new System.Windows.Forms.ComboBox();
            this.detailLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.explanationLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.keyPointLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.ctaLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.actILayoutComboBox = new System.Windows.Forms.ComboBox();
            this.sketchMasterDesignComboBox = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupMastersAction1 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.afterImportCombo = new System.Windows.Forms.ComboBox();
            this.afterSetToXMinutesMasterCombo = new System.Windows.Forms.ComboBox();
            this.toolTip10 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip11 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip12 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip6 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip13 = new System.Windows.Forms.ToolTip(this.components);
            this.restoreDefaultButton = new System.Windows.Forms.Button();
            this.afterFinalDesignCombo = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.toolTip14 = new System.Windows.Forms.ToolTip(this.components);
            this.automaticModeCheckedBox = new System.Windows.Forms.CheckBox();
            this.toolTip29 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Default font (Word):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(438, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Default font (PowerPoint):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "ACT I layout:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "CTA layout:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(48, 200);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Key point layout:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(48, 240);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Explanation layout:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 280);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Detail layout:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(448, 120);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Paper slide:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(448, 160);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Screen slide:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(448, 200);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Write slide:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(448, 240);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(123, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Narrate slide:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(448, 280);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(95, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Detail slide:";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(762, 570);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(96, 28);
            this.okButton.TabIndex = 18;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(643, 570);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 28);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // defaultFontTextBox_Word
            // 
            this.defaultFontTextBox_Word.Location = new System.Drawing.Point(204, 63);
            this.defaultFontTextBox_Word.Name = "defaultFontTextBox_Word";
            this.defaultFontTextBox_Word.Size = new System.Drawing.Size(202, 20);
            this.defaultFontTextBox_Word.TabIndex = 1;
            // 
            // defaultFontTextBox_PowerPoint
            // 
            this.defaultFontTextBox_PowerPoint.Location = new System.Drawing.Point(615, 63);
            this.defaultFontTextBox_PowerPoint.Name = "defaultFontTextBox_PowerPoint";
            this.defaultFontTextBox_PowerPoint.Size = new System.Drawing.Size(200, 20);
            this.defaultFontTextBox_PowerPoint.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.detailSlideComboBox);
            this.groupBox1.Controls.Add(this.explanationSlideComboBox);
            this.groupBox1.Controls.Add(this.keyPointSlideComboBox);
            this.groupBox1.Controls.Add(this.ctaSlideComboBox);
            this.groupBox1.Controls.Add(this.actISlideComboBox);
            this.groupBox1.Controls.Add(this.slideMasterDesignComboBox);
            this.groupBox1.Controls.Add(this.detailLayoutComboBox);
            this.groupBox1.Controls.Add(this.explanationLayoutComboBox);
            this.groupBox1.Controls.Add(this.keyPointLayoutComboBox);
            this.groupBox1.Controls.Add(this.ctaLayoutComboBox);
            this.groupBox1.Controls.Add(this.actILayoutComboBox);
            this.groupBox1.Controls.Add(this.sketchMasterDesignComboBox);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.groupMastersAction1);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(29, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 326);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Masters and layouts";
            // 
            // detailSlideComboBox
            // 
            this.detailSlideComboBox.FormattingEnabled = true;
            this.detailSlideComboBox.Location = new System.Drawing.Point(584, 277);
            this.detailSlideComboBox.MaxDropDownItems = 15;
            this.detailSlideComboBox.Name = "detailSlideComboBox";
            this.detailSlideComboBox.Size = new System.Drawing.Size(202, 21);
            this.detailSlideComboBox.Sorted = true;
            this.detailSlideComboBox.TabIndex = 14;
            // 
            // explanationSlideComboBox
            // 
            this.explanationSlideComboBox.FormattingEnabled = true;
            this.explanationSlideComboBox.Location = new System.Drawing.Point(584, 237);
            this.explanationSlideComboBox.MaxDropDownItems = 15;
            this.explanationSlideComboBox.Name = "explanationSlideComboBox";
            this.explanationSlideComboBox.Size = new System.Drawing.Size(202, 21);
            this.explanationSlideComboBox.Sorted = true;
            this.explanationSlideComboBox.TabIndex = 13;
            // 
            // keyPointSlideComboBox
            // 
            this.keyPointSlideComboBox.FormattingEnabled = true;
            this.keyPointSlideComboBox.Location = new System.Drawing.Point(585, 197);
            this.keyPointSlideComboBox.MaxDropDownItems = 15;
            this.keyPointSlideComboBox.Name = "keyPointSlideComboBox";
            this.keyPointSlideComboBox.Size = new System.Drawing.Size(202, 21);
            this.keyPointSlideComboBox.Sorted = true;
            this.keyPointSlideComboBox.TabIndex = 12;
            // 
            // ctaSlideComboBox
            // 
            this.ctaSlideComboBox.FormattingEnabled = true;
            this.ctaSlideComboBox.Location = new System.Drawing.Point(584, 157);
            this.ctaSlideComboBox.MaxDropDownItems = 15;
            this.ctaSlideComboBox.Name = "ctaSlideComboBox";
            this.ctaSlideComboBox.Size = new System.Drawing.Size(202, 21);
            this.ctaSlideComboBox.Sorted = true;
            this.ctaSlideComboBox.TabIndex = 11;
            // 
            // actISlideComboBox
            // 
            this.actISlideComboBox.FormattingEnabled = true;
            this.actISlideComboBox.Location = new System.Drawing.Point(585, 117);
            this.actISlideComboBox.MaxDropDownItems = 15;
            this.actISlideComboBox.Name = "actISlideComboBox";
            this.actISlideComboBox.Size = new System.Drawing.Size(202, 21);
            this.actISlideComboBox.Sorted = true;
            this.actISlideComboBox.TabIndex = 10;
            // 
            // slideMasterDesignComboBox
            // 
            this.slideMasterDesignComboBox.FormattingEnabled = true;
            this.slideMasterDesignComboBox.Location = new System.Drawing.Point(555, 77);
            this.slideMasterDesignComboBox.MaxDropDownItems = 15;
            this.slideMasterDesignComboBox.Name = "slideMasterDesignComboBox";
            this.slideMasterDesignComboBox.Size = new System.Drawing.Size(202, 21);
            this.slideMasterDesignComboBox.Sorted = true;
            this.slideMasterDesignComboBox.TabIndex = 9;
            this.slideMasterDesignComboBox.SelectedIndexChanged += new System.EventHandler(this.slideMasterDesignComboBox_SelectedIndexChanged);
            // 
            // detailLayoutComboBox
            // 
            this.detailLayoutComboBox.FormattingEnabled = true;
            this.detailLayoutComboBox.Location = new System.Drawing.Point(175, 277);
            this.detailLayoutComboBox.MaxDropDownItems = 15;
            this.detailLayoutComboBox.Name = "detailLayoutComboBox";
            this.detailLayoutComboBox.Size = new System.Drawing.Size(202, 21);
            this.detailLayoutComboBox.Sorted = true;
            this.detailLayoutComboBox.TabIndex = 8;
            // 
            // explanationLayoutComboBox
            // 
            this.explanationLayoutComboBox.FormattingEnabled = true;
            this.explanationLayoutComboBox.Location = new System.Drawing.Point(175, 237);
            this.explanationLayoutComboBox.MaxDropDownItems = 15;
            this.explanationLayoutComboBox.Name = "explanationLayoutComboBox";
            this.explanationLayoutComboBox.Size = new System.Drawing.Size(202, 21);
            this.explanationLayoutComboBox.Sorted = true;
            this.explanationLayoutComboBox.TabIndex = 7;
            // 
            // keyPointLayoutComboBox
            // 
            this.keyPointLayoutComboBox.FormattingEnabled = true;
            this.keyPointLayoutComboBox.Location = new System.Drawing.Point(175, 197);
            this.keyPointLayoutComboBox.MaxDropDownItems = 15;
            this.keyPointLayoutComboBox.Name = "keyPointLayoutComboBox";
            this.keyPointLayoutComboBox.Size = new System.Drawing.Size(202, 21);
            this.keyPointLayoutComboBox.Sorted = true;
            this.keyPointLayoutComboBox.TabIndex = 6;
            // 
            // ctaLayoutComboBox
            // 
            this.ctaLayoutComboBox.FormattingEnabled = true;
            this.ctaLayoutComboBox.Location = new System.Drawing.Point(175, 157);
            this.ctaLayoutComboBox.MaxDropDownItems = 15;
            this.ctaLayoutComboBox.Name = "ctaLayoutComboBox";
            this.ctaLayoutComboBox.Size = new System.Drawing.Size(202, 21);
            this.ctaLayoutComboBox.Sorted = true;
            this.ctaLayoutComboBox.TabIndex = 5;
            // 
            // actILayoutComboBox
            // 
            this.actILayoutComboBox.FormattingEnabled = true;
            this.actILayoutComboBox.Location = new System.Drawing.Point(175, 117);
            this.actILayoutComboBox.MaxDropDownItems = 15;
            this.actILayoutComboBox.Name = "actILayoutComboBox";
            this.actILayoutComboBox.Size = new System.Drawing.Size(202, 21);
            this.actILayoutComboBox.Sorted = true;
            this.actILayoutComboBox.TabIndex = 4;
            // 
            // sketchMasterDesignComboBox
            // 
            this.sketchMasterDesignComboBox.FormattingEnabled = true;
            this.sketchMasterDesignComboBox.Location = new System.Drawing.Point(145, 77);
            this.sketchMasterDesignComboBox.MaxDropDownItems = 15;
            this.sketchMasterDesignComboBox.Name = "sketchMasterDesignComboBox";
            this.sketchMasterDesignComboBox.Size = new System.Drawing.Size(202, 21);
            this.sketchMasterDesignComboBox.Sorted = true;
            this.sketchMasterDesignComboBox.TabIndex = 3;
            this.sketchMasterDesignComboBox.SelectedIndexChanged += new System.EventHandler(this.sketchMasterDesignComboBox_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(418, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(122, 13);
            this.label26.TabIndex = 18;
            this.label26.Text = "Slide master design:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(18, 80);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 17;
            this.label27.Text = "Sketch master design:";
            // 
            // groupMastersAction1
            // 
            this.groupMastersAction1.AutoSize = true;
            this.groupMastersAction1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupMastersAction1.Location = new System.Drawing.Point(18, 37);
            this.groupMastersAction1.Name = "groupMastersAction1";
            this.groupMastersAction1.Size = new System.Drawing.Size(337, 17);
            this.groupMastersAction1.TabIndex = 14;
            this.groupMastersAction1.Text = "Use design masters as groups of layouts";
            this.groupMastersAction1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupMastersAction1.UseVisualStyleBackColor = true;
            this.groupMastersAction1.CheckedChanged += new System.EventHandler(this.useDesignMastersAsLayouts_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 462);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 26);
            this.label16.TabIndex = 0;
            this.label16.Text = "After importing a story:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(438, 462);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 26);
            this.label18.TabIndex = 0;
            this.label18.Text = "After setting to X minutes:";
            // 
            // afterImportCombo
            // 
            this.afterImportCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterImportCombo.FormattingEnabled = true;
            this.afterImportCombo.Items.AddRange(new object[] {
            "Sketch on paper",
            "Sketch on screen",
            "Write narration",
            "Do nothing",
            "No choice"});
            this.afterImportCombo.Location = new System.Drawing.Point(204, 467);
            this.afterImportCombo.Name = "afterImportCombo";
            this.afterImportCombo.Size = new System.Drawing.Size(202, 21);
            this.afterImportCombo.TabIndex = 15;
            // 
            // afterSetToXMinutesMasterCombo
            // 
            this.afterSetToXMinutesMasterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterSetToXMinutesMasterCombo.FormattingEnabled = true;
            this.afterSetToXMinutesMasterCombo.Items.AddRange(new object[] {
            "Launch show",
            "Do nothing",
            "No choice"});
            this.afterSetToXMinutesMasterCombo.Location = new System.Drawing.Point(615, 467);
            this.afterSetToXMinutesMasterCombo.Name = "afterSetToXMinutesMasterCombo";
            this.afterSetToXMinutesMasterCombo.Size = new System.Drawing.Size(200, 21);
            this.afterSetToXMinutesMasterCombo.TabIndex = 16;
            // 
            // restoreDefaultButton
            // 
            this.restoreDefaultButton.Location = new System.Drawing.Point(29, 570);
            this.restoreDefaultButton.Name = "restoreDefaultButton";
            this.restoreDefaultButton.Size = new System.Drawing.Size(96, 28);
            this.restoreDefaultButton.TabIndex = 20;
            this.restoreDefaultButton.Text = "Restore Defaults";
            this.restoreDefaultButton.UseVisualStyleBackColor = true;
            this.restoreDefaultButton.Click += new System.EventHandler(this.restoreDefaultButton_Click);
            // 
            // afterFinalDesignCombo
            // 
            this.afterFinalDesignCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterFinalDesignCombo.FormattingEnabled = true;
            this.afterFinalDesignCombo.Items.AddRange(new object[] {
            "Edit slide",
            "Do nothing",
            "No choice"});
            this.afterFinalDesignCombo.Location = new System.Drawing.Point(204, 507);
            this.afterFinalDesignCombo.Name = "afterFinalDesignCombo";
            this.afterFinalDesignCombo.Size = new System.Drawing.Size(202, 21);
            this.afterFinalDesignCombo.TabIndex = 17;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(37, 502);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 26);
            this.label25.TabIndex = 20;
            this.label25.Text = "After applying the final design:";
            // 
            // automaticModeCheckedBox
            // 
            this.automaticModeCheckedBox.AutoSize = true;
            this.automaticModeCheckedBox.Location = new System.Drawing.Point(36, 19);
            this.automaticModeCheckedBox.Name = "automaticModeCheckedBox";
            this.automaticModeCheckedBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.automaticModeCheckedBox.Size = new System.Drawing.Size(203, 17);
            this.automaticModeCheckedBox.TabIndex = 0;
            this.automaticModeCheckedBox.Text = "Automatic mode";
            this.automaticModeCheckedBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.automaticModeCheckedBox.UseVisualStyleBackColor = true;
            this.automaticModeCheckedBox.CheckedChanged += new System.EventHandler(this.automaticModeCheckedBox_CheckedChanged);
            // 
            // EditPowerPointConfiguration
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(869, 609);
            this.ControlBox = false;
            this.Controls.Add(this.automaticModeCheckedBox);
            this.Controls.Add(this.afterFinalDesignCombo);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.restoreDefaultButton);
            this.Controls.Add(this.afterSetToXMinutesMasterCombo);
            this.Controls.Add(this.afterImportCombo);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.defaultFontTextBox_PowerPoint);
            this.Controls.Add(this.defaultFontTextBox_Word);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(875, 5900);
            this.MinimumSize = new System.Drawing.Size(875, 590);
            this.Name = "EditPowerPointConfiguration";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PowerPoint Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Owns every ToolTip created in InitializeComponent, and Dispose frees them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox defaultFontTextBox_Word;
        private System.Windows.Forms.TextBox defaultFontTextBox_PowerPoint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip20;
        private System.Windows.Forms.ToolTip toolTip21;
        private System.Windows.Forms.ToolTip toolTip15;
        private System.Windows.Forms.ToolTip toolTip16;
        private System.Windows.Forms.ToolTip toolTip17;
        private System.Windows.Forms.ToolTip toolTip18;
        private System.Windows.Forms.ToolTip toolTip19;
        private System.Windows.Forms.ToolTip toolTip22;
        private System.Windows.Forms.ToolTip toolTip23;
        private System.Windows.Forms.ToolTip toolTip24;
        private System.Windows.Forms.ToolTip toolTip25;
        private System.Windows.Forms.ToolTip toolTip26;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Its five items, in order, are the contract both switches over after_import_choice rely
        /// on.
        /// </summary>
        private System.Windows.Forms.ComboBox afterImportCombo;
        /// <summary>
        /// Its three items, in order, must match the launchShow, doNothing and default mapping in
        /// both switches.
        /// </summary>
        private System.Windows.Forms.ComboBox afterSetToXMinutesMasterCombo;
        private System.Windows.Forms.ToolTip toolTip10;
        private System.Windows.Forms.ToolTip toolTip11;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Its CheckedChanged handler sets canMastersBeGroupedAsLayouts and the Enabled state of
        /// both design combos, and rebuilds the layout and slide lists.
        /// </summary>
        private System.Windows.Forms.CheckBox groupMastersAction1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ToolTip toolTip12;
        private System.Windows.Forms.ToolTip toolTip6;
        private System.Windows.Forms.ToolTip toolTip13;
        /// <summary>
        /// Its Text picks whose layouts fill the five section layout combos when masters are
        /// grouped.
        /// </summary>
        private System.Windows.Forms.ComboBox sketchMasterDesignComboBox;
        private System.Windows.Forms.ComboBox actILayoutComboBox;
        private System.Windows.Forms.ComboBox keyPointLayoutComboBox;
        private System.Windows.Forms.ComboBox ctaLayoutComboBox;
        private System.Windows.Forms.ComboBox explanationLayoutComboBox;
        private System.Windows.Forms.ComboBox detailLayoutComboBox;
        /// <summary>
        /// Its Text picks whose layouts fill the five slide combos when masters are grouped.
        /// </summary>
        private System.Windows.Forms.ComboBox slideMasterDesignComboBox;
        private System.Windows.Forms.ComboBox actISlideComboBox;
        private System.Windows.Forms.ComboBox ctaSlideComboBox;
        private System.Windows.Forms.ComboBox keyPointSlideComboBox;
        private System.Windows.Forms.ComboBox explanationSlideComboBox;
        private System.Windows.Forms.ComboBox detailSlideComboBox;
        private System.Windows.Forms.Button restoreDefaultButton;
        /// <summary>
        /// Its items "Edit slide", "Do nothing" and "No choice" map to indices 0, 1 and 2 in both
        /// switches.
        /// </summary>
        private System.Windows.Forms.ComboBox afterFinalDesignCombo;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip14;
        /// <summary>
        /// The only control whose value reaches currentConfiguration before OK is pressed.
        /// </summary>
        private System.Windows.Forms.CheckBox automaticModeCheckedBox;
        private System.Windows.Forms.ToolTip toolTip29;
    }
}
