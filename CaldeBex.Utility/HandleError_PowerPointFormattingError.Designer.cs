namespace CaldeBex.Utility {
    partial class HandleError_PowerPointFormattingError {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Selected user action
        /// </summary>
        public CaldeBex.Utility.HandleErrorUtility.PowerPointFormattingErrorActions actionResult;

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
            this.deleteSlides = new System.Windows.Forms.RadioButton();
            this.doNothing = new System.Windows.Forms.RadioButton();
            this.label_error = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // save_button
            // 
            this.save_button.Location = new System.Drawing.Point(283, 130);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(145, 30);
            this.save_button.TabIndex = 0;
            this.save_button.Text = "OK";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler((sender, e) => {
                if(!doNothing.Checked && !deleteSlides.Checked) {
                    System.Windows.Forms.MessageBox.Show("Please select one of the listed options", "Warning");
                    return;
                }
                if(deleteSlides.Checked) {
                    actionResult = CaldeBex.Utility.HandleErrorUtility.PowerPointFormattingErrorActions.deleteExistingSlides;
                }
                else {
                    actionResult = CaldeBex.Utility.HandleErrorUtility.PowerPointFormattingErrorActions.doNothing;
                }
                this.Close();
            });
            // 
            // deleteSlides
            // 
            this.deleteSlides.AutoSize = true;
            this.deleteSlides.Checked = true;
            this.deleteSlides.Location = new System.Drawing.Point(30, 67);
            this.deleteSlides.Name = "deleteSlides";
            this.deleteSlides.Size = new System.Drawing.Size(285, 17);
            this.deleteSlides.TabIndex = 1;
            this.deleteSlides.TabStop = true;
            this.deleteSlides.Text = "Delete the current slides in PowerPoint and continue";
            this.deleteSlides.UseVisualStyleBackColor = true;
            // 
            // doNothing
            // 
            this.doNothing.AutoSize = true;
            this.doNothing.Location = new System.Drawing.Point(30, 90);
            this.doNothing.Name = "doNothing";
            this.doNothing.Size = new System.Drawing.Size(326, 17);
            this.doNothing.TabIndex = 2;
            this.doNothing.Text = "Abort the conversion. The user will manually update the slides";
            this.doNothing.UseVisualStyleBackColor = true;
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Location = new System.Drawing.Point(12, 9);
            this.label_error.Name = "_label_error";
            this.label_error.Size = new System.Drawing.Size(402, 39);
            this.label_error.TabIndex = 3;
            this.label_error.Text = "An error ocurred while updating the format in this slide presentation. The follow" +
    "ing options can be performed";
            // 
            // HandleError_PowerPointFormattingError
            // 
            this.AcceptButton = this.save_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 174);
            this.ControlBox = false;
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.doNothing);
            this.Controls.Add(this.deleteSlides);
            this.Controls.Add(this.save_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(448, 200);
            this.MinimumSize = new System.Drawing.Size(448, 200);
            this.Name = "HandleError_PowerPointFormattingError";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slide Format Error";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button save_button;
        private System.Windows.Forms.RadioButton deleteSlides;
        private System.Windows.Forms.RadioButton doNothing;
        public System.Windows.Forms.Label label_error;
    }
}
