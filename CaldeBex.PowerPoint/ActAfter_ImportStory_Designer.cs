using System;

namespace CaldeBex.PowerPoint
{
    partial class ActAfter_ImportStory
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container may be null because no components are added to it here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.radioButton_buildExpose = new System.Windows.Forms.RadioButton();
            this.radioButton_continue = new System.Windows.Forms.RadioButton();
            this.label_question = new System.Windows.Forms.Label();
            this.radioButton_exitTool = new System.Windows.Forms.RadioButton();
            this.radioButton_openExpose = new System.Windows.Forms.RadioButton();
            this.checkBox_saveChoice = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(232, 225);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(145, 30);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // radioButton_buildExpose
            // 
            this.radioButton_buildExpose.AutoSize = true;
            this.radioButton_buildExpose.Checked = true;
            this.radioButton_buildExpose.Location = new System.Drawing.Point(28, 69);
            this.radioButton_buildExpose.Name = "radioButton_buildExpose";
            this.radioButton_buildExpose.Size = new System.Drawing.Size(313, 17);
            this.radioButton_buildExpose.TabIndex = 1;
            this.radioButton_buildExpose.TabStop = true;
            this.radioButton_buildExpose.Text = "Sketch on paper";
            this.radioButton_buildExpose.UseVisualStyleBackColor = true;
            // 
            // radioButton_continue
            // 
            this.radioButton_continue.AutoSize = true;
            this.radioButton_continue.Location = new System.Drawing.Point(28, 137);
            this.radioButton_continue.Name = "radioButton_continue";
            this.radioButton_continue.Size = new System.Drawing.Size(215, 17);
            this.radioButton_continue.TabIndex = 4;
            this.radioButton_continue.Text = "Do nothing";
            this.radioButton_continue.UseVisualStyleBackColor = true;
            // 
            // label_question
            // 
            this.label_question.AutoSize = true;
            this.label_question.Location = new System.Drawing.Point(12, 9);
            this.label_question.Name = "label_question";
            this.label_question.Size = new System.Drawing.Size(275, 39);
            this.label_question.TabIndex = 7;
            this.label_question.Text = "JP[インポートが完了しました。\r\n]JP[次の処理をお選びください。](JP)GT[The import completed.<br/\r\n>Please sele" +
    "ct what to do next.](GT)";
            // 
            // radioButton_exitTool
            // 
            this.radioButton_exitTool.AutoSize = true;
            this.radioButton_exitTool.Location = new System.Drawing.Point(28, 91);
            this.radioButton_exitTool.Name = "radioButton_exitTool";
            this.radioButton_exitTool.Size = new System.Drawing.Size(317, 17);
            this.radioButton_exitTool.TabIndex = 2;
            this.radioButton_exitTool.Text = "Sketch on screen";
            this.radioButton_exitTool.UseVisualStyleBackColor = true;
            // 
            // radioButton_openExpose
            // 
            this.radioButton_openExpose.AutoSize = true;
            this.radioButton_openExpose.Location = new System.Drawing.Point(28, 114);
            this.radioButton_openExpose.Name = "radioButton_openExpose";
            this.radioButton_openExpose.Size = new System.Drawing.Size(296, 17);
            this.radioButton_openExpose.TabIndex = 3;
            this.radioButton_openExpose.Text = "Write narration";
            this.radioButton_openExpose.UseVisualStyleBackColor = true;
            // 
            // checkBox_saveChoice
            // 
            this.checkBox_saveChoice.AutoSize = true;
            this.checkBox_saveChoice.Location = new System.Drawing.Point(28, 187);
            this.checkBox_saveChoice.Name = "checkBox_saveChoice";
            this.checkBox_saveChoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_saveChoice.Size = new System.Drawing.Size(325, 17);
            this.checkBox_saveChoice.TabIndex = 5;
            this.checkBox_saveChoice.Text = "JP[選択内容を以後のインポートで行わず内部で記憶する](JP)GT[Remember your selecti" +
    "on and do it next time.](GT)";
            this.checkBox_saveChoice.UseVisualStyleBackColor = true;
            // 
            // ActAfter_ImportStory
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 267);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_saveChoice);
            this.Controls.Add(this.radioButton_openExpose);
            this.Controls.Add(this.radioButton_exitTool);
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.radioButton_continue);
            this.Controls.Add(this.radioButton_buildExpose);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(395, 293);
            this.MinimumSize = new System.Drawing.Size(395, 293);
            this.Name = "ActAfter_ImportStory";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JP[確認](JP)GT[Confirmation](GT)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Private controls: callers see the choice only through actionResult.
        /// </summary>
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.RadioButton radioButton_buildExpose;
        private System.Windows.Forms.RadioButton radioButton_continue;
        /// <summary>
        /// Public so the caller can replace the question text before showing the dialog.
        /// </summary>
        public System.Windows.Forms.Label label_question;
        private System.Windows.Forms.RadioButton radioButton_exitTool;
        private System.Windows.Forms.RadioButton radioButton_openExpose;
        /// <summary>
        /// Public so the caller can read whether to remember the choice; this form does not persist
        /// it.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox_saveChoice;
    }
}
