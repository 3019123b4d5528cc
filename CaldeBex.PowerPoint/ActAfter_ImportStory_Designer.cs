/*
 * Lays out a fixed-size dialog with a prompt label, four radio buttons, a remember-choice checkbox
 * and an OK button wired to button_OK_Click. Minimum and maximum sizes match and the control box
 * is hidden, so the window can't be resized, and OK is the AcceptButton, so Enter triggers it.
 */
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
            // Runs whether or not disposing is true, so the base Form still releases its window
            // and child controls.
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
            this.radioButton_sketchPaper = new System.Windows.Forms.RadioButton();
            this.radioButton_doNothing = new System.Windows.Forms.RadioButton();
            this.label_question = new System.Windows.Forms.Label();
            this.radioButton_sketchScreen = new System.Windows.Forms.RadioButton();
            this.radioButton_writeNarration = new System.Windows.Forms.RadioButton();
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
            // radioButton_sketchPaper
            // 
            this.radioButton_sketchPaper.AutoSize = true;
            this.radioButton_sketchPaper.Checked = true;
            this.radioButton_sketchPaper.Location = new System.Drawing.Point(28, 69);
            this.radioButton_sketchPaper.Name = "radioButton_sketchPaper";
            this.radioButton_sketchPaper.Size = new System.Drawing.Size(313, 17);
            this.radioButton_sketchPaper.TabIndex = 1;
            this.radioButton_sketchPaper.TabStop = true;
            this.radioButton_sketchPaper.Text = "Sketch on paper";
            this.radioButton_sketchPaper.UseVisualStyleBackColor = true;
            // 
            // radioButton_doNothing
            // 
            this.radioButton_doNothing.AutoSize = true;
            this.radioButton_doNothing.Location = new System.Drawing.Point(28, 137);
            this.radioButton_doNothing.Name = "radioButton_doNothing";
            this.radioButton_doNothing.Size = new System.Drawing.Size(215, 17);
            this.radioButton_doNothing.TabIndex = 4;
            this.radioButton_doNothing.Text = "Do nothing";
            this.radioButton_doNothing.UseVisualStyleBackColor = true;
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
            // radioButton_sketchScreen
            // 
            this.radioButton_sketchScreen.AutoSize = true;
            this.radioButton_sketchScreen.Location = new System.Drawing.Point(28, 91);
            this.radioButton_sketchScreen.Name = "radioButton_sketchScreen";
            this.radioButton_sketchScreen.Size = new System.Drawing.Size(317, 17);
            this.radioButton_sketchScreen.TabIndex = 2;
            this.radioButton_sketchScreen.Text = "Sketch on screen";
            this.radioButton_sketchScreen.UseVisualStyleBackColor = true;
            // 
            // radioButton_writeNarration
            // 
            this.radioButton_writeNarration.AutoSize = true;
            this.radioButton_writeNarration.Location = new System.Drawing.Point(28, 114);
            this.radioButton_writeNarration.Name = "radioButton_writeNarration";
            this.radioButton_writeNarration.Size = new System.Drawing.Size(296, 17);
            this.radioButton_writeNarration.TabIndex = 3;
            this.radioButton_writeNarration.Text = "Write narration";
            this.radioButton_writeNarration.UseVisualStyleBackColor = true;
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
            this.Controls.Add(this.radioButton_writeNarration);
            this.Controls.Add(this.radioButton_sketchScreen);
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.radioButton_doNothing);
            this.Controls.Add(this.radioButton_sketchPaper);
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
        /// <summary>
        /// Tab order follows the layout from top to bottom: sketchPaper 1, sketchScreen 2,
        /// writeNarration 3, doNothing 4, then the checkbox 5 and OK 6.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_sketchPaper;
        private System.Windows.Forms.RadioButton radioButton_doNothing;
        /// <summary>
        /// Public so the caller can replace the question text before showing the dialog.
        /// </summary>
        public System.Windows.Forms.Label label_question;
        private System.Windows.Forms.RadioButton radioButton_sketchScreen;
        private System.Windows.Forms.RadioButton radioButton_writeNarration;
        /// <summary>
        /// Public so the caller can read whether to remember the choice; this form does not persist
        /// it.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox_saveChoice;
    }
}
