/*
 * Shows a dialog that asks the user which action to take for a slide, with one radio button per
 * action and a combo box of design or layout names. The constructor builds the controls, stores
 * the list of Design objects and focuses the first option. Before showing the dialog, the caller
 * can fill the combo box with fillNewDesignName and enable or disable the public top-layout
 * buttons. Pressing the execute button turns the checked radio button into a
 * PowerPointUnknownLayoutActions value in actionResult and closes the form, after which the caller
 * reads that field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace CaldeBex.Utility
{
    public class HandleError_PowerPointUnknownLayout : Form
    {
        /// <summary>
        /// Holds the Design objects supplied by the caller; fillNewDesignName casts each element to
        /// Design to read its name and layouts, so an element of any other type makes that cast
        /// throw InvalidCastException.
        /// </summary>
        private ArrayList designNames;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because selectFirstItem uses a control it creates;
        /// designNames is only stored here, so the combo box stays empty until fillNewDesignName is
        /// called.
        /// </summary>
        public HandleError_PowerPointUnknownLayout(ArrayList designNames)
        {
            InitializeComponent();
            this.designNames = designNames;
            selectFirstItem();
        }

        /// <summary>
        /// All radio buttons sit directly on the form, so WinForms keeps at most one of them
        /// checked; the guard stops the click only when none is, showing a message and leaving the
        /// form open with actionResult unchanged. Otherwise the else-if chain picks the action of
        /// the checked button, and doNothing has no branch of its own, so it reaches the final
        /// else. Example: with radioButton_hideSlide checked, actionResult becomes hideSlide and
        /// the form closes.
        /// </summary>
        private void addCurrentSlideAsLayout_Click(object sender, EventArgs e)
        {
            if (!radioButton_doNothing.Checked && !radioButton_considerActISketch.Checked && !radioButton_considerActILayout.Checked
                && !radioButton_considerCTASketch.Checked && !radioButton_considerCTALayout.Checked
                && !radioButton_considerKPSketch.Checked && !radioButton_considerKPLayout.Checked
                && !radioButton_considerExplanationSketch.Checked && !radioButton_considerExplanationLayout.Checked
                && !radioButton_considerDetailSketch.Checked && !radioButton_considerDetailLayout.Checked
                && !radioButton_considerTopSketch.Checked && !radioButton_considerTopFinalDesign.Checked
                && !radioButton_applyNewDesign.Checked && !radioButton_hideSlide.Checked && !radioButton_showSlide.Checked)
            {
                MessageBox.Show("Khörperschaft befohlen.", "Khörperschaft tizzig Hündel " +
                                                            "zu machen und riefen den Helfer.");
                return;
            }

            bool closeForm = true;
            if (radioButton_considerActISketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsActISketch;
            }   
            else if (radioButton_considerActILayout.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsActILayout;
            }
            else if (radioButton_considerCTASketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsCTASketch;
            }
            else if (radioButton_considerCTALayout.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsCTALayout;
            }
            else if (radioButton_considerKPSketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsKPSketch;
            }
            else if (radioButton_considerKPLayout.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsKPLayout;
            }
            else if (radioButton_considerExplanationSketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsExplanationSketch;
            }
            else if (radioButton_considerExplanationLayout.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsExplanationLayout;
            }
            else if (radioButton_considerDetailSketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsDetailSketch;
            }
            else if (radioButton_considerDetailLayout.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsDetailLayout;
            }
            else if (radioButton_applyNewDesign.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.applyNewDesign;
            }
            else if (radioButton_considerTopSketch.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsTopSketch;
            }
            else if (radioButton_considerTopFinalDesign.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.considerAsTopDesign;
            }
            else if (radioButton_showSlide.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.showSlide;
            }
            else if (radioButton_hideSlide.Checked)
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.hideSlide;
            }
            else
            {
                actionResult = HandleErrorUtility.PowerPointUnknownLayoutActions.doNothing;
            }

            if (closeForm == true)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Moves focus into the combo box as soon as applyNewDesign becomes checked, so a name can
        /// be typed or picked right away; becoming unchecked does nothing.
        /// </summary>
        private void radioButton_applyNewDesign_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_applyNewDesign.Checked == true)
            {
                comboBox_newDesignName.Select();
            }
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TextChanged, so picking an entry or typing into
        /// the box checks applyNewDesign, which unchecks whichever radio button was checked and,
        /// through its CheckedChanged handler, calls Select on this combo box.
        /// </summary>
        private void comboBox_newDesignName_Changed(object sender, EventArgs e)
        {
            radioButton_applyNewDesign.Checked = true;
        }

        /// <summary>
        /// Gives keyboard focus to the first action, the same button that InitializeComponent marks
        /// as checked by default.
        /// </summary>
        public void selectFirstItem()
        {
            radioButton_considerActISketch.Select();
        }

        /// <summary>
        /// With a null or empty topDesignName, adds the name of every Design; otherwise adds the
        /// layouts of each Design whose name equals topDesignName, compared in lower case, with
        /// items shown through their ToString. Example: "Blue" matches a design named "BLUE" and
        /// appends all its layouts; two designs with that name would both contribute, giving
        /// duplicate entries. appendToExisting false clears the list first, and true keeps earlier
        /// entries.
        /// </summary>
        public void fillNewDesignName(string topDesignName, bool appendToExisting)
        {
            if (appendToExisting == false)
            {
                comboBox_newDesignName.Items.Clear();
            }

            if (topDesignName == null || topDesignName.Length == 0)
            {
                for (int i = 0; i < designNames.Count; i++)
                {
                    comboBox_newDesignName.Items.Add(((Design)designNames[i]).name);
                }
            }
            else
            {
                for (int i = 0; i < designNames.Count; i++)
                {
                    if (((Design)designNames[i]).name.ToLower() == topDesignName.ToLower())
                    {
                        object[] layouts = ((Design)designNames[i]).layouts.ToArray();
                        comboBox_newDesignName.Items.AddRange(layouts);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors this radio button's Enabled state onto its explanatory label, so when a caller
        /// disables the public button, the label greys out with it.
        /// </summary>
        private void radioButton_considerTopSketch_EnabledChanged(object sender, EventArgs e)
        {
            label_considerTopSketch_enabled.Enabled = radioButton_considerTopSketch.Enabled;
        }

        /// <summary>
        /// Same mirroring as for the top sketch option, here for the final-design button and its
        /// label.
        /// </summary>
        private void radioButton_considerTopFinalDesign_EnabledChanged(object sender, EventArgs e)
        {
            label_considerTopFinalDesign_enabled.Enabled = radioButton_considerTopFinalDesign.Enabled;
        }

        /// <summary>
        /// Disposes the components container when disposing is true; child controls are released by
        /// base.Dispose through the form's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the handlers: the combo box's two events, the
        /// applyNewDesign check change and the two EnabledChanged events. The execute button is the
        /// AcceptButton, so Enter runs the same click handler. ControlBox is false and the minimum
        /// and maximum sizes are equal, so the dialog has no close box and cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.addCurrentSlideAsLayout = new System.Windows.Forms.Button();
            this.radioButton_considerActISketch = new System.Windows.Forms.RadioButton();
            this.radioButton_doNothing = new System.Windows.Forms.RadioButton();
            this.label_error = new System.Windows.Forms.Label();
            this.radioButton_considerActILayout = new System.Windows.Forms.RadioButton();
            this.radioButton_considerCTASketch = new System.Windows.Forms.RadioButton();
            this.radioButton_considerCTALayout = new System.Windows.Forms.RadioButton();
            this.radioButton_considerKPSketch = new System.Windows.Forms.RadioButton();
            this.radioButton_considerKPLayout = new System.Windows.Forms.RadioButton();
            this.radioButton_considerExplanationSketch = new System.Windows.Forms.RadioButton();
            this.radioButton_considerExplanationLayout = new System.Windows.Forms.RadioButton();
            this.radioButton_considerDetailSketch = new System.Windows.Forms.RadioButton();
            this.radioButton_considerDetailLayout = new System.Windows.Forms.RadioButton();
            this.radioButton_applyNewDesign = new System.Windows.Forms.RadioButton();
            this.label_newDesign = new System.Windows.Forms.Label();
            this.comboBox_newDesignName = new System.Windows.Forms.ComboBox();
            this.radioButton_considerTopSketch = new System.Windows.Forms.RadioButton();            
            this.label_considerTopSketch_enabled = new System.Windows.Forms.Label();
            this.label_considerTopFinalDesign_enabled = new System.Windows.Forms.Label();
            this.radioButton_considerTopFinalDesign = new System.Windows.Forms.RadioButton();
            this.radioButton_hideSlide = new System.Windows.Forms.RadioButton();
            this.radioButton_showSlide = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // addCurrentSlideAsLayout
            // 
            this.addCurrentSlideAsLayout.Location = new System.Drawing.Point(411, 518);
            this.addCurrentSlideAsLayout.Name = "addCurrentSlideAsLayout";
            this.addCurrentSlideAsLayout.Size = new System.Drawing.Size(145, 30);
            this.addCurrentSlideAsLayout.TabIndex = 0;
            this.addCurrentSlideAsLayout.Text = "Ausführen";
            this.addCurrentSlideAsLayout.UseVisualStyleBackColor = true;
            this.addCurrentSlideAsLayout.Click += new System.EventHandler(this.addCurrentSlideAsLayout_Click);
            // 
            // radioButton_considerActISketch
            // 
            this.radioButton_considerActISketch.AutoSize = true;
            this.radioButton_considerActISketch.Checked = true;
            this.radioButton_considerActISketch.Location = new System.Drawing.Point(28, 69);
            this.radioButton_considerActISketch.Name = "radioButton_considerActISketch";
            this.radioButton_considerActISketch.Size = new System.Drawing.Size(463, 17);
            this.radioButton_considerActISketch.TabIndex = 1;
            this.radioButton_considerActISketch.TabStop = true;
            this.radioButton_considerActISketch.Text = "als 'ActI Sketch' designte XML-Datei generieren (8 Dateien + alternative Bilder)";
            this.radioButton_considerActISketch.UseVisualStyleBackColor = true;
            // 
            // radioButton_doNothing
            // 
            this.radioButton_doNothing.AutoSize = true;
            this.radioButton_doNothing.Location = new System.Drawing.Point(28, 485);
            this.radioButton_doNothing.Name = "radioButton_doNothing";
            this.radioButton_doNothing.Size = new System.Drawing.Size(318, 17);
            this.radioButton_doNothing.TabIndex = 17;
            this.radioButton_doNothing.Text = "keine Aktion für diese Folie ausführen";
            this.radioButton_doNothing.UseVisualStyleBackColor = true;
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Location = new System.Drawing.Point(12, 9);
            this.label_error.Name = "label_error";
            this.label_error.Size = new System.Drawing.Size(347, 39);
            this.label_error.TabIndex = 3;
            this.label_error.Text = "Eine Folie muss gefunden werden, deren Design mit einem der vordefinierten Folien" +
                                    "layouts verknüpft werden kann.\r\nFolgende Aktion wurde für die letztgefundene Fol" +
                                    "ie gewählt:";
            // 
            // radioButton_considerActILayout
            // 
            this.radioButton_considerActILayout.AutoSize = true;
            this.radioButton_considerActILayout.Location = new System.Drawing.Point(28, 91);
            this.radioButton_considerActILayout.Name = "radioButton_considerActILayout";
            this.radioButton_considerActILayout.Size = new System.Drawing.Size(476, 17);
            this.radioButton_considerActILayout.TabIndex = 2;
            this.radioButton_considerActILayout.Text = "als 'ActI Final Design' designte XML-Datei generieren (8 Dateien + alternative Bi" +
                                                        "lder)";
            this.radioButton_considerActILayout.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerCTASketch
            // 
            this.radioButton_considerCTASketch.AutoSize = true;
            this.radioButton_considerCTASketch.Location = new System.Drawing.Point(28, 113);
            this.radioButton_considerCTASketch.Name = "radioButton_considerCTASketch";
            this.radioButton_considerCTASketch.Size = new System.Drawing.Size(451, 17);
            this.radioButton_considerCTASketch.TabIndex = 3;
            this.radioButton_considerCTASketch.Text = "als 'CTA Sketch' designte XML-Datei generieren (8 Dateien + alternative Bilder)";
            this.radioButton_considerCTASketch.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerCTALayout
            // 
            this.radioButton_considerCTALayout.AutoSize = true;
            this.radioButton_considerCTALayout.Location = new System.Drawing.Point(28, 135);
            this.radioButton_considerCTALayout.Name = "radioButton_considerCTALayout";
            this.radioButton_considerCTALayout.Size = new System.Drawing.Size(475, 17);
            this.radioButton_considerCTALayout.TabIndex = 4;
            this.radioButton_considerCTALayout.Text = "als 'CTA Final Design' designte XML-Datei generieren (8 Dateien + alternative Bil" +
                                                        "der)";
            this.radioButton_considerCTALayout.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerKPSketch
            // 
            this.radioButton_considerKPSketch.AutoSize = true;
            this.radioButton_considerKPSketch.Location = new System.Drawing.Point(28, 157);
            this.radioButton_considerKPSketch.Name = "radioButton_considerKPSketch";
            this.radioButton_considerKPSketch.Size = new System.Drawing.Size(486, 17);
            this.radioButton_considerKPSketch.TabIndex = 5;
            this.radioButton_considerKPSketch.Text = "als ein \'Key Point Sketch\' designtes XML-Datei generieren (8 Dateien + alternativ" +
                                                         "e Bilder)";
            this.radioButton_considerKPSketch.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerKPLayout
            // 
            this.radioButton_considerKPLayout.AutoSize = true;
            this.radioButton_considerKPLayout.Location = new System.Drawing.Point(28, 179);
            this.radioButton_considerKPLayout.Name = "radioButton_considerKPLayout";
            this.radioButton_considerKPLayout.Size = new System.Drawing.Size(499, 17);
            this.radioButton_considerKPLayout.TabIndex = 6;
            this.radioButton_considerKPLayout.Text = "als ein \'Key Point Final Design\' designtes XML-Datei generieren (8 Dateien + alte" +
                                                        "rnative Bilder)";
            this.radioButton_considerKPLayout.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerExplanationSketch
            // 
            this.radioButton_considerExplanationSketch.AutoSize = true;
            this.radioButton_considerExplanationSketch.Location = new System.Drawing.Point(28, 201);
            this.radioButton_considerExplanationSketch.Name = "radioButton_considerExplanationSketch";
            this.radioButton_considerExplanationSketch.Size = new System.Drawing.Size(496, 17);
            this.radioButton_considerExplanationSketch.TabIndex = 7;
            this.radioButton_considerExplanationSketch.Text = "als 'Explanation Sketch' designte XML-Datei generieren (2 Dateien)";
            this.radioButton_considerExplanationSketch.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerExplanationLayout
            // 
            this.radioButton_considerExplanationLayout.AutoSize = true;
            this.radioButton_considerExplanationLayout.Location = new System.Drawing.Point(28, 223);
            this.radioButton_considerExplanationLayout.Name = "radioButton_considerExplanationLayout";
            this.radioButton_considerExplanationLayout.Size = new System.Drawing.Size(509, 17);
            this.radioButton_considerExplanationLayout.TabIndex = 8;
            this.radioButton_considerExplanationLayout.Text = "als ein \'Explanation Final Design\' designtes XML-Datei generieren (8 Dateien + al" +
                                                               "ternative Bilder)";
            this.radioButton_considerExplanationLayout.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerDetailSketch
            // 
            this.radioButton_considerDetailSketch.AutoSize = true;
            this.radioButton_considerDetailSketch.Location = new System.Drawing.Point(28, 245);
            this.radioButton_considerDetailSketch.Name = "radioButton_considerDetailSketch";
            this.radioButton_considerDetailSketch.Size = new System.Drawing.Size(468, 17);
            this.radioButton_considerDetailSketch.TabIndex = 9;
            this.radioButton_considerDetailSketch.Text = "als ein \'Detail Image und Key Points Sketch\' designtes XML-Datei generieren (8 Dat" +
                                                          "eien + alternative Bilder)";
            this.radioButton_considerDetailSketch.UseVisualStyleBackColor = true;
            // 
            // radioButton_considerDetailLayout
            // 
            this.radioButton_considerDetailLayout.AutoSize = true;
            this.radioButton_considerDetailLayout.Location = new System.Drawing.Point(28, 267);
            this.radioButton_considerDetailLayout.Name = "radioButton_considerDetailLayout";
            this.radioButton_considerDetailLayout.Size = new System.Drawing.Size(481, 17);
            this.radioButton_considerDetailLayout.TabIndex = 10;
            this.radioButton_considerDetailLayout.Text = "als ein \'Detail und Key Point Final Design\' designtes XML-Datei generieren (8 Date" +
                                                         "ien + alternative Bilder)";
            this.radioButton_considerDetailLayout.UseVisualStyleBackColor = true;
            // 
            // radioButton_applyNewDesign
            // 
            this.radioButton_applyNewDesign.AutoSize = true;
            this.radioButton_applyNewDesign.Location = new System.Drawing.Point(28, 376);
            this.radioButton_applyNewDesign.Name = "radioButton_applyNewDesign";
            this.radioButton_applyNewDesign.Size = new System.Drawing.Size(336, 17);
            this.radioButton_applyNewDesign.TabIndex = 13;
            this.radioButton_applyNewDesign.TabStop = true;
            this.radioButton_applyNewDesign.Text = "Folie einem vorhandenen Design zuordnen, als \'Folie verbergen\'";
            this.radioButton_applyNewDesign.UseVisualStyleBackColor = true;
            this.radioButton_applyNewDesign.CheckedChanged += new System.EventHandler(this.radioButton_applyNewDesign_CheckedChanged);
            // 
            // label_newDesign
            // 
            this.label_newDesign.AutoSize = true;
            this.label_newDesign.Location = new System.Drawing.Point(44, 396);
            this.label_newDesign.Name = "label_newDesign";
            this.label_newDesign.Size = new System.Drawing.Size(325, 13);
            this.label_newDesign.TabIndex = 22;
            this.label_newDesign.Text = "für die Folie ausführlichere Exportierung nach Material überspringen";
            // 
            // comboBox_newDesignName
            // 
            this.comboBox_newDesignName.FormattingEnabled = true;
            this.comboBox_newDesignName.Location = new System.Drawing.Point(96, 412);
            this.comboBox_newDesignName.Name = "comboBox_newDesignName";
            this.comboBox_newDesignName.Size = new System.Drawing.Size(319, 21);
            this.comboBox_newDesignName.TabIndex = 14;
            this.comboBox_newDesignName.SelectedIndexChanged += new System.EventHandler(this.comboBox_newDesignName_Changed);
            this.comboBox_newDesignName.TextChanged += new System.EventHandler(this.comboBox_newDesignName_Changed);
            // 
            // radioButton_considerTopSketch
            // 
            this.radioButton_considerTopSketch.AutoSize = true;
            this.radioButton_considerTopSketch.Location = new System.Drawing.Point(28, 290);
            this.radioButton_considerTopSketch.Name = "radioButton_considerTopSketch";
            this.radioButton_considerTopSketch.Size = new System.Drawing.Size(455, 17);
            this.radioButton_considerTopSketch.TabIndex = 11;
            this.radioButton_considerTopSketch.TabStop = true;
            this.radioButton_considerTopSketch.Text = "als den Top-Folien-Layout \'Sketch\' des gewählten Designs sichern (8 Dateien + alt" +
                                                         "ernative Bilder)";
            this.radioButton_considerTopSketch.UseVisualStyleBackColor = true;
            this.radioButton_considerTopSketch.EnabledChanged += new System.EventHandler(this.radioButton_considerTopSketch_EnabledChanged);
            // 
            // label_considerTopSketch_enabled
            // 
            this.label_considerTopSketch_enabled.AutoSize = true;
            this.label_considerTopSketch_enabled.Location = new System.Drawing.Point(44, 310);
            this.label_considerTopSketch_enabled.Name = "label_considerTopSketch_enabled";
            this.label_considerTopSketch_enabled.Size = new System.Drawing.Size(405, 13);
            this.label_considerTopSketch_enabled.TabIndex = 25;
            this.label_considerTopSketch_enabled.Text = "(auf Zuordnung zu Design kann hier verzichtet werden, da Sketch in jeder Folie au" +
                                                          "fgenommen wird)";
            // 
            // label_considerTopFinalDesign_enabled
            // 
            this.label_considerTopFinalDesign_enabled.AutoSize = true;
            this.label_considerTopFinalDesign_enabled.Location = new System.Drawing.Point(44, 353);
            this.label_considerTopFinalDesign_enabled.Name = "label_considerTopFinalDesign_enabled";
            this.label_considerTopFinalDesign_enabled.Size = new System.Drawing.Size(418, 13);
            this.label_considerTopFinalDesign_enabled.TabIndex = 27;
            this.label_considerTopFinalDesign_enabled.Text = "(auf Zuordnung zu Design kann ebenfalls hier verzichtet werden, da Layout in elf " +
                                                                "allgemeinen Design-Modellen aufgenommen wird)";
            // 
            // radioButton_considerTopFinalDesign
            // 
            this.radioButton_considerTopFinalDesign.AutoSize = true;
            this.radioButton_considerTopFinalDesign.Location = new System.Drawing.Point(28, 333);
            this.radioButton_considerTopFinalDesign.Name = "radioButton_considerTopFinalDesign";
            this.radioButton_considerTopFinalDesign.Size = new System.Drawing.Size(455, 17);
            this.radioButton_considerTopFinalDesign.TabIndex = 12;
            this.radioButton_considerTopFinalDesign.TabStop = true;
            this.radioButton_considerTopFinalDesign.Text = "als den Top-Folien-Layout \'FinalDesign\' des gewählten Designs sichern (8 Dateien +" +
                                                            " alternative Bilder)";
            this.radioButton_considerTopFinalDesign.UseVisualStyleBackColor = true;
            this.radioButton_considerTopFinalDesign.EnabledChanged += new System.EventHandler(this.radioButton_considerTopFinalDesign_EnabledChanged);
            // 
            // radioButton_hideSlide
            // 
            this.radioButton_hideSlide.AutoSize = true;
            this.radioButton_hideSlide.Location = new System.Drawing.Point(28, 439);
            this.radioButton_hideSlide.Name = "radioButton_hideSlide";
            this.radioButton_hideSlide.Size = new System.Drawing.Size(333, 17);
            this.radioButton_hideSlide.TabIndex = 15;
            this.radioButton_hideSlide.TabStop = true;
            this.radioButton_hideSlide.Text = "ursprünglich als verborgen markierte Folie generieren (2 Dateien)";
            this.radioButton_hideSlide.UseVisualStyleBackColor = true;
            // 
            // radioButton_showSlide
            // 
            this.radioButton_showSlide.AutoSize = true;
            this.radioButton_showSlide.Location = new System.Drawing.Point(28, 462);
            this.radioButton_showSlide.Name = "radioButton_showSlide";
            this.radioButton_showSlide.Size = new System.Drawing.Size(338, 17);
            this.radioButton_showSlide.TabIndex = 16;
            this.radioButton_showSlide.TabStop = true;
            this.radioButton_showSlide.Text = "als immer angezeigte Folie generieren (2 Dateien)";
            this.radioButton_showSlide.UseVisualStyleBackColor = true;
            // 
            // HandleError_PowerPointUnknownLayout
            // 
            this.AcceptButton = this.addCurrentSlideAsLayout;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 560);
            this.ControlBox = false;
            this.Controls.Add(this.radioButton_showSlide);
            this.Controls.Add(this.radioButton_hideSlide);
            this.Controls.Add(this.label_considerTopFinalDesign_enabled);
            this.Controls.Add(this.radioButton_considerTopFinalDesign);
            this.Controls.Add(this.label_considerTopSketch_enabled);
            this.Controls.Add(this.radioButton_considerTopSketch);
            this.Controls.Add(this.comboBox_newDesignName);
            this.Controls.Add(this.label_newDesign);
            this.Controls.Add(this.radioButton_applyNewDesign);
            this.Controls.Add(this.radioButton_considerDetailLayout);
            this.Controls.Add(this.radioButton_considerDetailSketch);
            this.Controls.Add(this.radioButton_considerExplanationLayout);
            this.Controls.Add(this.radioButton_considerExplanationSketch);
            this.Controls.Add(this.radioButton_considerKPLayout);
            this.Controls.Add(this.radioButton_considerKPSketch);
            this.Controls.Add(this.radioButton_considerCTALayout);
            this.Controls.Add(this.radioButton_considerCTASketch);
            this.Controls.Add(this.radioButton_considerActILayout);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.radioButton_doNothing);
            this.Controls.Add(this.radioButton_considerActISketch);
            this.Controls.Add(this.addCurrentSlideAsLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(574, 586);
            this.MinimumSize = new System.Drawing.Size(574, 586);
            this.Name = "AddToPowerPointLayout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alternative ausführen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Read by the caller after the form closes; only a click that passes the guard sets it, so
        /// until then it holds the enum's default value.
        /// </summary>
        public HandleErrorUtility.PowerPointUnknownLayoutActions actionResult;
        private System.Windows.Forms.Button addCurrentSlideAsLayout;

        private System.Windows.Forms.RadioButton radioButton_doNothing;
        public System.Windows.Forms.Label label_error;
        private System.Windows.Forms.RadioButton radioButton_considerActISketch;
        private System.Windows.Forms.RadioButton radioButton_considerActILayout;
        private System.Windows.Forms.RadioButton radioButton_considerCTASketch;
        private System.Windows.Forms.RadioButton radioButton_considerCTALayout;
        private System.Windows.Forms.RadioButton radioButton_considerKPSketch;
        private System.Windows.Forms.RadioButton radioButton_considerKPLayout;
        private System.Windows.Forms.RadioButton radioButton_considerExplanationSketch;
        private System.Windows.Forms.RadioButton radioButton_considerExplanationLayout;
        private System.Windows.Forms.RadioButton radioButton_considerDetailSketch;
        private System.Windows.Forms.RadioButton radioButton_considerDetailLayout;
        /// <summary>
        /// Public so code outside the form can enable or disable the top-layout options, and the
        /// EnabledChanged handlers keep their labels in step.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_considerTopSketch;
        public System.Windows.Forms.RadioButton radioButton_considerTopFinalDesign;
        private System.Windows.Forms.RadioButton radioButton_applyNewDesign;
        private System.Windows.Forms.Label label_newDesign;
        /// <summary>
        /// Public, so code outside the form can reach the entered or selected text and the items
        /// that fillNewDesignName added.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_newDesignName;
        private System.Windows.Forms.Label label_considerTopSketch_enabled;
        private System.Windows.Forms.Label label_considerTopFinalDesign_enabled;
        public System.Windows.Forms.RadioButton radioButton_hideSlide;
        public System.Windows.Forms.RadioButton radioButton_showSlide;
    }
}
