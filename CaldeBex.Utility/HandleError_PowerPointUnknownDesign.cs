/*
 * A fixed-size dialog that asks how to continue when a design name is not found, offering three
 * radio options. Its lists start empty, so fillNewDesignName and fillNewTopDesign must run to fill
 * them from the design list given to the constructor. Editing or picking in a list checks the
 * option that list belongs to. On OK, the checked option is stored in actionResult and the form
 * closes. The form stays open with a message when the multiple-layouts option is checked while its
 * template lists are disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CaldeBex.Utility
{
    public class HandleError_PowerPointUnknownDesign : Form
    {
        public HandleError_PowerPointUnknownDesign(ArrayList designNames)
        {
            InitializeComponent();
            // Every entry must be a Design, since the fill methods cast each element without
            // checking.
            this.designs = designNames;
            this.SelectDefaultOption();
        }

        /// <summary>
        /// Typing in or picking from this list checks the matching option, so the OK handler reads
        /// the choice the user last worked on.
        /// </summary>
        private void comboBox_newDesignName_Changed(object sender, EventArgs e)
        {
            this.radioButton_changeConfiguration.Checked = true;
        }

        private void comboBox_newTopSketches_Changed(object sender, EventArgs e)
        {
            this.radioButton_multipleLayouts.Checked = true;
        }

        /// <summary>
        /// Checking the option raises its CheckedChanged handler only if it was not already
        /// checked, and that handler focuses the sketches list. Typing first in this list can
        /// therefore move focus to the sketches list.
        /// </summary>
        private void comboBox_newTopFinalDesign_Changed(object sender, EventArgs e)
        {
            this.radioButton_multipleLayouts.Checked = true;
        }

        /// <summary>
        /// InitializeComponent already checks this option, so this moves focus to it rather than
        /// changing the choice.
        /// </summary>
        private void SelectDefaultOption()
        {
            this.radioButton_changeConfiguration.Select();
        }

        /// <summary>
        /// With a non-empty topDesignName, lists the layouts of every design whose name matches
        /// ignoring case; with null or empty, lists all design names instead. No match leaves the
        /// list empty.
        /// </summary>
        public void fillNewDesignName(string topDesignName)
        {
            this.comboBox_newDesignName.Items.Clear();

            // Null and empty names both fall through to the design-name list below.
            if (topDesignName != null)
            {
                if (topDesignName.Length > 0)
                {
                    for (int j = 0; j < this.designs.Count; j++)
                    {
                        // Both sides are lowered, so "Alpha" and "ALPHA" match. If two designs
                        // match, both layout lists are appended, one after the other.
                        if (((Design)this.designs[j]).name.ToLower() == topDesignName.ToLower())
                        {
                            object[] item = ((Design)this.designs[j]).layouts.ToArray();
                            comboBox_newDesignName.Items.AddRange(item);
                        }
                    }
                    // Returning here keeps the design-name fallback below from mixing names into
                    // the layout list, even when nothing matched.
                    return;
                }
            }

            // Names are added as they stand; designs with the same name show up more than once.
            for (int i = 0; i < this.designs.Count; i++)
            {
                this.comboBox_newDesignName.Items.Add(((Design)this.designs[i]).name);
            }
        }

        /// <summary>
        /// Both template lists get the same full set of design names, in the order of the designs
        /// list.
        /// </summary>
        public void fillNewTopDesign()
        {
            // Clearing first keeps repeated calls from piling up entries.
            this.comboBox_newTopSketches.Items.Clear();
            this.comboBox_newTopFinalDesign.Items.Clear();

            for (int i = 0; i < this.designs.Count; i++)
            {
                this.comboBox_newTopSketches.Items.Add(((Design)this.designs[i]).name);
                this.comboBox_newTopFinalDesign.Items.Add(((Design)this.designs[i]).name);
            }
        }

        /// <summary>
        /// Keeps both template lists enabled exactly when the multiple-layouts option is; the OK
        /// handler refuses that option while either list is disabled.
        /// </summary>
        private void radioButton_multipleLayouts_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the option from outside also disables both lists, and enabling it enables
            // them again.
            this.comboBox_newTopSketches.Enabled = radioButton_multipleLayouts.Enabled;
            this.comboBox_newTopFinalDesign.Enabled = radioButton_multipleLayouts.Enabled;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_ok = new System.Windows.Forms.Button();
            this.radioButton_changeConfiguration = new System.Windows.Forms.RadioButton();
            this.radioButton_doNothing = new System.Windows.Forms.RadioButton();
            this.label_error = new System.Windows.Forms.Label();
            this.label_finalDesign = new System.Windows.Forms.Label();
            this.label_sketches = new System.Windows.Forms.Label();
            this.radioButton_multipleLayouts = new System.Windows.Forms.RadioButton();
            this.comboBox_newDesignName = new System.Windows.Forms.ComboBox();
            this.comboBox_newTopSketches = new System.Windows.Forms.ComboBox();
            this.comboBox_newTopFinalDesign = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(358, 248);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(145, 30);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler((object sender, EventArgs e) => 
            {
                if (this.radioButton_doNothing.Checked == false && this.radioButton_changeConfiguration.Checked == false && this.radioButton_multipleLayouts.Checked == false)
                {
                    System.Windows.Forms.MessageBox.Show("You must select one of the options.", "No option selected");
                    return;
                }

                bool formIsFilledout = true;

                if (this.radioButton_changeConfiguration.Checked)
                {
                    actionResult = HandleErrorUtility.PowerPointUnknownDesignActions.changeConfiguration;
                }
                else if (this.radioButton_multipleLayouts.Checked)
                {

                    if (comboBox_newTopSketches.Enabled == false || comboBox_newTopFinalDesign.Enabled == false)
                    {
                        formIsFilledout = false;
                        System.Windows.Forms.MessageBox.Show("You must select values for Multiple Layouts", "Need Multiple Layout Info");
                    }
                    else
                    {
                        actionResult = HandleErrorUtility.PowerPointUnknownDesignActions.configureForMultipleLayouts;
                    }
                }
                else
                {
                    actionResult = HandleErrorUtility.PowerPointUnknownDesignActions.doNothing;
                }

                if (formIsFilledout)
                {
                    this.Close();
                }

            });
            // 
            // radioButton_changeConfiguration
            // 
            this.radioButton_changeConfiguration.AutoSize = true;
            this.radioButton_changeConfiguration.Checked = true;
            this.radioButton_changeConfiguration.Location = new System.Drawing.Point(28, 69);
            this.radioButton_changeConfiguration.Name = "radioButton_changeConfiguration";
            this.radioButton_changeConfiguration.Size = new System.Drawing.Size(337, 17);
            this.radioButton_changeConfiguration.TabIndex = 1;
            this.radioButton_changeConfiguration.TabStop = true;
            this.radioButton_changeConfiguration.Text = "Configure all slides with the same design and specify a new layout";
            this.radioButton_changeConfiguration.UseVisualStyleBackColor = true;
            this.radioButton_changeConfiguration.CheckedChanged += new System.EventHandler((object sender, EventArgs e) => 
            {
                if (this.radioButton_changeConfiguration.Checked)
                {
                    this.comboBox_newDesignName.Select();
                }
            });
            // 
            // radioButton_doNothing
            // 
            this.radioButton_doNothing.AutoSize = true;
            this.radioButton_doNothing.Location = new System.Drawing.Point(28, 206);
            this.radioButton_doNothing.Name = "radioButton_doNothing";
            this.radioButton_doNothing.Size = new System.Drawing.Size(318, 17);
            this.radioButton_doNothing.TabIndex = 6;
            this.radioButton_doNothing.TabStop = true;
            this.radioButton_doNothing.Text = "Do nothing... I\'ll set the values of my slides in PowerPoint";
            this.radioButton_doNothing.UseVisualStyleBackColor = true;

            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Location = new System.Drawing.Point(12, 9);
            this.label_error.Name = "label_error";
            this.label_error.Size = new System.Drawing.Size(403, 39);
            this.label_error.TabIndex = 3;
            this.label_error.Text = "A tag in the file has a design name listed that doesn\'t exist in the configuratio" +
    "n file.\r\nSpecify how you want to continue:";
            // 
            // label_finalDesign
            // 
            this.label_finalDesign.AutoSize = true;
            this.label_finalDesign.Location = new System.Drawing.Point(79, 183);
            this.label_finalDesign.Name = "label_finalDesign";
            this.label_finalDesign.Size = new System.Drawing.Size(122, 13);
            this.label_finalDesign.TabIndex = 23;
            this.label_finalDesign.Text = "Final Design Template:";
            // 
            // label_sketches
            // 
            this.label_sketches.AutoSize = true;
            this.label_sketches.Location = new System.Drawing.Point(79, 157);
            this.label_sketches.Name = "label_sketches";
            this.label_sketches.Size = new System.Drawing.Size(109, 13);
            this.label_sketches.TabIndex = 22;
            this.label_sketches.Text = "Sketches Template:";
            // 
            // radioButton_multipleLayouts
            // 
            this.radioButton_multipleLayouts.AutoSize = true;
            this.radioButton_multipleLayouts.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButton_multipleLayouts.Location = new System.Drawing.Point(28, 117);
            this.radioButton_multipleLayouts.Name = "radioButton_multipleLayouts";
            this.radioButton_multipleLayouts.Size = new System.Drawing.Size(455, 30);
            this.radioButton_multipleLayouts.TabIndex = 3;
            this.radioButton_multipleLayouts.TabStop = true;
            this.radioButton_multipleLayouts.Text = "Configure tagged slides in file for multiple layouts and specify a new layout and" +
    "\r\nlayouts that are needed for the non-tagged sketch and final slides of the file" +
    ".\r\n";
            this.radioButton_multipleLayouts.UseVisualStyleBackColor = true;
            this.radioButton_multipleLayouts.CheckedChanged += new System.EventHandler((object sender, EventArgs e) =>
            {
                if (radioButton_multipleLayouts.Checked && comboBox_newTopSketches.Enabled)
                {
                    comboBox_newTopSketches.Select();
                }
            });
            this.radioButton_multipleLayouts.EnabledChanged += new System.EventHandler(this.radioButton_multipleLayouts_EnabledChanged);
            // 
            // comboBox_newDesignName
            // 
            this.comboBox_newDesignName.FormattingEnabled = true;
            this.comboBox_newDesignName.Location = new System.Drawing.Point(101, 90);
            this.comboBox_newDesignName.Name = "comboBox_newDesignName";
            this.comboBox_newDesignName.Size = new System.Drawing.Size(319, 21);
            this.comboBox_newDesignName.TabIndex = 25;
            this.comboBox_newDesignName.SelectedIndexChanged += new System.EventHandler(this.comboBox_newDesignName_Changed);
            this.comboBox_newDesignName.TextChanged += new System.EventHandler(this.comboBox_newDesignName_Changed);

            // 
            // comboBox_newTopSketches
            // 
            this.comboBox_newTopSketches.FormattingEnabled = true;
            this.comboBox_newTopSketches.Location = new System.Drawing.Point(207, 154);
            this.comboBox_newTopSketches.Name = "comboBox_newTopSketches";
            this.comboBox_newTopSketches.Size = new System.Drawing.Size(213, 21);
            this.comboBox_newTopSketches.TabIndex = 26;
            this.comboBox_newTopSketches.SelectedIndexChanged += new System.EventHandler(this.comboBox_newTopSketches_Changed);
            this.comboBox_newTopSketches.TextChanged += new System.EventHandler(this.comboBox_newTopSketches_Changed);
            
            // 
            // comboBox_newTopFinalDesign
            // 
            this.comboBox_newTopFinalDesign.FormattingEnabled = true;
            this.comboBox_newTopFinalDesign.Location = new System.Drawing.Point(207, 180);
            this.comboBox_newTopFinalDesign.Name = "comboBox_newTopFinalDesign";
            this.comboBox_newTopFinalDesign.Size = new System.Drawing.Size(213, 21);
            this.comboBox_newTopFinalDesign.TabIndex = 27;
            this.comboBox_newTopFinalDesign.SelectedIndexChanged += new System.EventHandler(this.comboBox_newTopFinalDesign_Changed);
            this.comboBox_newTopFinalDesign.TextChanged += new System.EventHandler(this.comboBox_newTopFinalDesign_Changed);

            // 
            // HandleError_PowerPointUnknownDesign
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 290);
            this.ControlBox = false;
            this.Controls.Add(this.comboBox_newTopFinalDesign);
            this.Controls.Add(this.comboBox_newTopSketches);
            this.Controls.Add(this.comboBox_newDesignName);
            this.Controls.Add(this.label_finalDesign);
            this.Controls.Add(this.label_sketches);
            this.Controls.Add(this.radioButton_multipleLayouts);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.radioButton_doNothing);
            this.Controls.Add(this.radioButton_changeConfiguration);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(521, 316);
            this.MinimumSize = new System.Drawing.Size(521, 316);
            this.Name = "HandleError_PowerPointUnknownDesign";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unknown Design Name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// The list passed to the constructor, kept as the same reference. Both fill methods read
        /// it on each call, so changes made by the caller appear at the next fill.
        /// </summary>
        private System.Collections.ArrayList designs;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the chosen action once OK closes the form; it stays at its default if the form
        /// closes any other way.
        /// </summary>
        public HandleErrorUtility.PowerPointUnknownDesignActions actionResult;

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.RadioButton radioButton_changeConfiguration;
        private System.Windows.Forms.RadioButton radioButton_doNothing;
        public System.Windows.Forms.Label label_error;
        private System.Windows.Forms.Label label_finalDesign;
        private System.Windows.Forms.Label label_sketches;
        /// <summary>
        /// Public, so outside code can set Enabled on it. Through the EnabledChanged handler, that
        /// also decides whether OK accepts this option.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_multipleLayouts;
        /// <summary>
        /// After fillNewDesignName, this holds layouts when the name matched a design, and design
        /// names otherwise.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_newDesignName;
        /// <summary>
        /// This list and the final-design list below both hold the full set of design names after
        /// fillNewTopDesign.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_newTopSketches;
        public System.Windows.Forms.ComboBox comboBox_newTopFinalDesign;
    }
}
