/*
 * Modal dialog that collects a sender address and one or more recipient addresses, and records in
 * the public doGive field whether the user chose to send. The caller reads doGive and the two
 * public text boxes after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldeBex.PowerPoint
{
   public class GiveToAFriend : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      public System.Windows.Forms.TextBox textBox_senderEmail;
      public System.Windows.Forms.TextBox textBox_recipientEmails;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Button button_send;
      private System.Windows.Forms.Button button_cancel;
      /// <summary>
      /// Set to true only by the send button's handler and to false by cancel. A bool starts false,
      /// so the dialog counts as not sending unless send was clicked.
      /// </summary>
      public bool doGive;
      public GiveToAFriend()
      {
         InitializeComponent();
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.textBox_senderEmail = new System.Windows.Forms.TextBox();
         this.textBox_recipientEmails = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.button_send = new System.Windows.Forms.Button();
         this.button_cancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(13, 19);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(59, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "Your email";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(13, 72);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(99, 13);
         this.label2.TabIndex = 1;
         this.label2.Text = "Your friend\'s email";
         // 
         // textBox_senderEmail
         // 
         this.textBox_senderEmail.Location = new System.Drawing.Point(16, 35);
         this.textBox_senderEmail.Name = "textBox_senderEmail";
         this.textBox_senderEmail.Size = new System.Drawing.Size(177, 20);
         this.textBox_senderEmail.TabIndex = 2;
         // 
         // textBox_recipientEmails
         // 
         this.textBox_recipientEmails.Location = new System.Drawing.Point(16, 88);
         this.textBox_recipientEmails.Multiline = true;
         this.textBox_recipientEmails.Name = "textBox_recipientEmails";
         this.textBox_recipientEmails.Size = new System.Drawing.Size(177, 74);
         this.textBox_recipientEmails.TabIndex = 3;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(13, 165);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(180, 26);
         this.label3.TabIndex = 4;
         this.label3.Text = "Separate multiple addresses by a \r\nsemicolon (;)";
         // 
         // button_send
         // 
         this.button_send.Location = new System.Drawing.Point(110, 228);
         this.button_send.Name = "button_send";
         this.button_send.Size = new System.Drawing.Size(83, 24);
         this.button_send.TabIndex = 5;
         this.button_send.Text = "Give It Now!";
         this.button_send.UseVisualStyleBackColor = true;
         this.button_send.Click += new System.EventHandler(delegate(Object o, System.EventArgs a)
         {
            this.doGive=true;
            this.Close();
         });
         // 
         // button_cancel
         // 
         this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.button_cancel.Location = new System.Drawing.Point(16, 228);
         this.button_cancel.Name = "button_cancel";
         this.button_cancel.Size = new System.Drawing.Size(65, 24);
         this.button_cancel.TabIndex = 6;
         this.button_cancel.Text = "Cancel";
         this.button_cancel.UseVisualStyleBackColor = true;
         this.button_cancel.Click += new System.EventHandler(delegate(Object o, System.EventArgs a)
         {
            this.doGive=false;
            this.Close();
         });         
         // 
         // GiveToAFriend
         // 
         this.AcceptButton = this.button_send;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.button_cancel;
         this.ClientSize = new System.Drawing.Size(210, 264);
         this.ControlBox = false;
         this.Controls.Add(this.button_cancel);
         this.Controls.Add(this.button_send);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.textBox_recipientEmails);
         this.Controls.Add(this.textBox_senderEmail);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "GiveToAFriend";
         this.ShowIcon = false;
         this.Text = "Give CaldeBex to A Friend";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
