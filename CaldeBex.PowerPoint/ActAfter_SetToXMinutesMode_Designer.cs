/*
 * Builds the dialog's layout: an OK button, two radio options with "launch show" checked at start,
 * a question label and a save-choice checkbox. The OK click handler is attached inline. It
 * requires one option to be checked, sets actionResult and closes the form.
 */
using System;

namespace CaldeBex.PowerPoint
{
    partial class ActAfter_SetToXMinutesMode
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
            // InitializeComponent never assigns components, so the null check is what prevents a
            // failure here.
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
            this.radioButton_launchShow = new System.Windows.Forms.RadioButton();
            this.radioButton_doNothing = new System.Windows.Forms.RadioButton();
            this.label_question = new System.Windows.Forms.Label();
            this.checkBox_saveChoice = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(242, 179);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(145, 30);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += delegate(object sender, EventArgs e) {
                if (!radioButton_launchShow.Checked && !radioButton_doNothing.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(Res.TwNo01, Res.TwNo02);
                    return;
                }

                if (radioButton_launchShow.Checked)
                    actionResult = CaldeBex.Utility.actAfterSetToXMinutesModeActions.launchShow;
                else
                    actionResult = CaldeBex.Utility.actAfterSetToXMinutesModeActions.doNothing;

                this.Close();
            };
            // 
            // radioButton_launchShow
            // 
            this.radioButton_launchShow.AutoSize = true;
            this.radioButton_launchShow.Checked = true;
            this.radioButton_launchShow.Location = new System.Drawing.Point(28, 69);
            this.radioButton_launchShow.Name = "radioButton_launchShow";
            this.radioButton_launchShow.Size = new System.Drawing.Size(351, 17);
            this.radioButton_launchShow.TabIndex = 1;
            this.radioButton_launchShow.TabStop = true;
            this.radioButton_launchShow.Text = "Launch show";
            this.radioButton_launchShow.UseVisualStyleBackColor = true;
            // 
            // radioButton_doNothing
            // 
            this.radioButton_doNothing.AutoSize = true;
            this.radioButton_doNothing.Location = new System.Drawing.Point(28, 92);
            this.radioButton_doNothing.Name = "radioButton_doNothing";
            this.radioButton_doNothing.Size = new System.Drawing.Size(215, 17);
            this.radioButton_doNothing.TabIndex = 2;
            this.radioButton_doNothing.Text = "Do nothing";
            this.radioButton_doNothing.UseVisualStyleBackColor = true;
            // 
            // label_question
            // 
            this.label_question.AutoSize = true;
            this.label_question.Location = new System.Drawing.Point(12, 9);
            this.label_question.Name = "label_question";
            this.label_question.Size = new System.Drawing.Size(288, 39);
            this.label_question.TabIndex = 5;
            this.label_question.Text = "JP[時分モードへの変換が完了しました。\r\n]JP[次の処理をお選びください。](JP)GT[The conversion t" +
    "o minute-second mode completed.<br/\r\n>Please select what to do next.](GT)\r\n";
            // 
            // checkBox_saveChoice
            // 
            this.checkBox_saveChoice.AutoSize = true;
            this.checkBox_saveChoice.Location = new System.Drawing.Point(28, 142);
            this.checkBox_saveChoice.Name = "checkBox_saveChoice";
            this.checkBox_saveChoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_saveChoice.Size = new System.Drawing.Size(325, 17);
            this.checkBox_saveChoice.TabIndex = 3;
            this.checkBox_saveChoice.Text = "JP[選択内容を以後のインポートで行わず内部で記憶する](JP)GT[Remember your selecti" +
    "on and do it next time.](GT)";
            this.checkBox_saveChoice.UseVisualStyleBackColor = true;
            // 
            // ActAfter_SetToXMinutesMode
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 221);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_saveChoice);
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.radioButton_doNothing);
            this.Controls.Add(this.radioButton_launchShow);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(405, 247);
            this.MinimumSize = new System.Drawing.Size(405, 247);
            this.Name = "ActAfter_SetToXMinutesMode";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JP[確認](JP)GT[Confirmation](GT)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.RadioButton radioButton_launchShow;
        public System.Windows.Forms.Label label_question;
        private System.Windows.Forms.RadioButton radioButton_doNothing;
        public System.Windows.Forms.CheckBox checkBox_saveChoice;
    }
}
