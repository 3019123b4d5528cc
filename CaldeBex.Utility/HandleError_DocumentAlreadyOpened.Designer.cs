namespace CaldeBex.Utility {
    partial class HandleError_DocumentAlreadyOpened {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Selected user action
        /// </summary>
        public CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpenedActions actionResult;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandleError_DocumentAlreadyOpened));
            this.save_button = new System.Windows.Forms.Button();
            this.label_question = new System.Windows.Forms.Label();
            this._cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // save_button
            // 
            this.save_button.Location = new System.Drawing.Point(276, 105);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(161, 30);
            this.save_button.TabIndex = 6;
            this.save_button.Text = "I understand";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler((sender, e) => {
                actionResult = CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpenedActions.continueImport;
                this.Close();
            });
            // 
            // label_question
            // 
            this.label_question.AutoSize = true;
            this.label_question.Location = new System.Drawing.Point(12, 9);
            this.label_question.Name = "_label_question";
            this.label_question.Size = new System.Drawing.Size(411, 52);
            this.label_question.TabIndex = 7;
            this.label_question.Text = resources.GetString("_label_question.Text");
            // 
            // _cancel_button
            // 
            this._cancel_button.Location = new System.Drawing.Point(99, 105);
            this._cancel_button.Name = "_cancel_button";
            this._cancel_button.Size = new System.Drawing.Size(161, 30);
            this._cancel_button.TabIndex = 8;
            this._cancel_button.Text = "Stop import";
            this._cancel_button.UseVisualStyleBackColor = true;
            this._cancel_button.Click += new System.EventHandler((sender, e) => {
                actionResult = CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpenedActions.stopImport;
                this.Close();
            });
            // 
            // HandleError_DocumentAlreadyOpened
            // 
            this.AcceptButton = this.save_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 147);
            this.ControlBox = false;
            this.Controls.Add(this._cancel_button);
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.save_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(455, 173);
            this.MinimumSize = new System.Drawing.Size(455, 173);
            this.Name = "HandleError_DocumentAlreadyOpened";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button save_button;
        public System.Windows.Forms.Label label_question;
        private System.Windows.Forms.Button _cancel_button;
    }
}
