namespace CaldeBex.Utility {
    partial class HandleError_PowerPointDefaultSlidesMismatch {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Selected user action
        /// </summary>
        public CaldeBex.Utility.HandleErrorUtility.PowerPointDefaultSlidesMismatchActions actionResult;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.save_button = new System.Windows.Forms.Button();
            this.updateConfiguration = new System.Windows.Forms.RadioButton();
            this.label_error = new System.Windows.Forms.Label();
            this.doNothing = new System.Windows.Forms.RadioButton();
            this.deleteSlides = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // save_button
            // 
            this.save_button.Location = new System.Drawing.Point(398, 142);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(145, 30);
            this.save_button.TabIndex = 0;
            this.save_button.Text = "OK";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.OnSave_Click);
            // 
            // updateConfiguration
            // 
            this.updateConfiguration.AutoSize = true;
            this.updateConfiguration.Location = new System.Drawing.Point(32, 113);
            this.updateConfiguration.Name = "updateConfiguration";
            this.updateConfiguration.Size = new System.Drawing.Size(318, 17);
            this.updateConfiguration.TabIndex = 3;
            this.updateConfiguration.Text = "Update Configuration for this project with found Tour Structure";
            this.updateConfiguration.UseVisualStyleBackColor = true;
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Location = new System.Drawing.Point(12, 9);
            this.label_error.Name = "_label_error";
            this.label_error.Size = new System.Drawing.Size(365, 39);
            this.label_error.TabIndex = 3;
            this.label_error.Text = "PowerPoint Default Slides in this project DO NOT MATCH with the current configura" +
    "tion slides";
            // 
            // doNothing
            // 
            this.doNothing.AutoSize = true;
            this.doNothing.Location = new System.Drawing.Point(32, 90);
            this.doNothing.Name = "doNothing";
            this.doNothing.Size = new System.Drawing.Size(505, 17);
            this.doNothing.TabIndex = 2;
            this.doNothing.TabStop = true;
            this.doNothing.Text = "Abort the conversion. The user will manually update with the corresponding changes" +
    "";
            this.doNothing.UseVisualStyleBackColor = true;
            // 
            // deleteSlides
            // 
            this.deleteSlides.AutoSize = true;
            this.deleteSlides.Checked = true;
            this.deleteSlides.Location = new System.Drawing.Point(32, 67);
            this.deleteSlides.Name = "deleteSlides";
            this.deleteSlides.Size = new System.Drawing.Size(365, 17);
            this.deleteSlides.TabIndex = 1;
            this.deleteSlides.TabStop = true;
            this.deleteSlides.Text = "Delete the current slides in PowerPoint and then generate the new Tour Structure" +
    "";
            this.deleteSlides.UseVisualStyleBackColor = true;
            // 
            // HandleError_PowerPointDefaultSlidesMismatch
            // 
            this.AcceptButton = this.save_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 190);
            this.ControlBox = false;
            this.Controls.Add(this.doNothing);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.updateConfiguration);
            this.Controls.Add(this.deleteSlides);
            this.Controls.Add(this.save_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(561, 216);
            this.MinimumSize = new System.Drawing.Size(561, 216);
            this.Name = "HandleError_PowerPointDefaultSlidesMismatch";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button save_button;
        private System.Windows.Forms.RadioButton updateConfiguration;
        public System.Windows.Forms.Label label_error;
        private System.Windows.Forms.RadioButton doNothing;
        private System.Windows.Forms.RadioButton deleteSlides;
    }
}
