namespace FontEdit
{
    partial class FormFontInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelFoundry = new System.Windows.Forms.Label();
            this.textBoxFoundry = new System.Windows.Forms.TextBox();
            this.labelFamily = new System.Windows.Forms.Label();
            this.textBoxFamily = new System.Windows.Forms.TextBox();
            this.labelWeight = new System.Windows.Forms.Label();
            this.textBoxWeight = new System.Windows.Forms.TextBox();
            this.labelSlant = new System.Windows.Forms.Label();
            this.textBoxSlant = new System.Windows.Forms.TextBox();
            this.labelSetwidth = new System.Windows.Forms.Label();
            this.textBoxSetwidth = new System.Windows.Forms.TextBox();
            this.labelSpacing = new System.Windows.Forms.Label();
            this.textBoxSpacing = new System.Windows.Forms.TextBox();
            this.labelCharset = new System.Windows.Forms.Label();
            this.textBoxCharset = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.labelXoffset = new System.Windows.Forms.Label();
            this.textBoxXoffset = new System.Windows.Forms.TextBox();
            this.labelYoffset = new System.Windows.Forms.Label();
            this.textBoxYoffset = new System.Windows.Forms.TextBox();
            this.labelLineBytes = new System.Windows.Forms.Label();
            this.textBoxLineBytes = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFoundry
            // 
            this.labelFoundry.AutoSize = true;
            this.labelFoundry.Location = new System.Drawing.Point(12, 15);
            this.labelFoundry.Name = "labelFoundry";
            this.labelFoundry.Size = new System.Drawing.Size(47, 12);
            this.labelFoundry.TabIndex = 0;
            this.labelFoundry.Text = "Foundry";
            // 
            // textBoxFoundry
            // 
            this.textBoxFoundry.Location = new System.Drawing.Point(70, 12);
            this.textBoxFoundry.Name = "textBoxFoundry";
            this.textBoxFoundry.Size = new System.Drawing.Size(100, 19);
            this.textBoxFoundry.TabIndex = 1;
            // 
            // labelFamily
            // 
            this.labelFamily.AutoSize = true;
            this.labelFamily.Location = new System.Drawing.Point(12, 40);
            this.labelFamily.Name = "labelFamily";
            this.labelFamily.Size = new System.Drawing.Size(41, 12);
            this.labelFamily.TabIndex = 2;
            this.labelFamily.Text = "Family";
            // 
            // textBoxFamily
            // 
            this.textBoxFamily.Location = new System.Drawing.Point(70, 37);
            this.textBoxFamily.Name = "textBoxFamily";
            this.textBoxFamily.Size = new System.Drawing.Size(100, 19);
            this.textBoxFamily.TabIndex = 3;
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.Location = new System.Drawing.Point(12, 65);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(41, 12);
            this.labelWeight.TabIndex = 4;
            this.labelWeight.Text = "Weight";
            // 
            // textBoxWeight
            // 
            this.textBoxWeight.Location = new System.Drawing.Point(70, 62);
            this.textBoxWeight.Name = "textBoxWeight";
            this.textBoxWeight.Size = new System.Drawing.Size(100, 19);
            this.textBoxWeight.TabIndex = 5;
            // 
            // labelSlant
            // 
            this.labelSlant.AutoSize = true;
            this.labelSlant.Location = new System.Drawing.Point(12, 90);
            this.labelSlant.Name = "labelSlant";
            this.labelSlant.Size = new System.Drawing.Size(35, 12);
            this.labelSlant.TabIndex = 6;
            this.labelSlant.Text = "Slant";
            // 
            // textBoxSlant
            // 
            this.textBoxSlant.Location = new System.Drawing.Point(70, 87);
            this.textBoxSlant.Name = "textBoxSlant";
            this.textBoxSlant.Size = new System.Drawing.Size(100, 19);
            this.textBoxSlant.TabIndex = 7;
            // 
            // labelSetwidth
            // 
            this.labelSetwidth.AutoSize = true;
            this.labelSetwidth.Location = new System.Drawing.Point(12, 115);
            this.labelSetwidth.Name = "labelSetwidth";
            this.labelSetwidth.Size = new System.Drawing.Size(53, 12);
            this.labelSetwidth.TabIndex = 8;
            this.labelSetwidth.Text = "Setwidth";
            // 
            // textBoxSetwidth
            // 
            this.textBoxSetwidth.Location = new System.Drawing.Point(70, 112);
            this.textBoxSetwidth.Name = "textBoxSetwidth";
            this.textBoxSetwidth.Size = new System.Drawing.Size(100, 19);
            this.textBoxSetwidth.TabIndex = 9;
            // 
            // labelSpacing
            // 
            this.labelSpacing.AutoSize = true;
            this.labelSpacing.Location = new System.Drawing.Point(12, 140);
            this.labelSpacing.Name = "labelSpacing";
            this.labelSpacing.Size = new System.Drawing.Size(47, 12);
            this.labelSpacing.TabIndex = 10;
            this.labelSpacing.Text = "Spacing";
            // 
            // textBoxSpacing
            // 
            this.textBoxSpacing.Location = new System.Drawing.Point(70, 137);
            this.textBoxSpacing.Name = "textBoxSpacing";
            this.textBoxSpacing.Size = new System.Drawing.Size(100, 19);
            this.textBoxSpacing.TabIndex = 11;
            // 
            // labelCharset
            // 
            this.labelCharset.AutoSize = true;
            this.labelCharset.Location = new System.Drawing.Point(12, 165);
            this.labelCharset.Name = "labelCharset";
            this.labelCharset.Size = new System.Drawing.Size(47, 12);
            this.labelCharset.TabIndex = 12;
            this.labelCharset.Text = "Charset";
            // 
            // textBoxCharset
            // 
            this.textBoxCharset.Location = new System.Drawing.Point(70, 162);
            this.textBoxCharset.Name = "textBoxCharset";
            this.textBoxCharset.Size = new System.Drawing.Size(100, 19);
            this.textBoxCharset.TabIndex = 13;
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(190, 15);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(35, 12);
            this.labelWidth.TabIndex = 14;
            this.labelWidth.Text = "Width";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(260, 12);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(60, 19);
            this.textBoxWidth.TabIndex = 15;
            this.textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(190, 40);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(41, 12);
            this.labelHeight.TabIndex = 16;
            this.labelHeight.Text = "Height";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(260, 37);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(60, 19);
            this.textBoxHeight.TabIndex = 17;
            this.textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelXoffset
            // 
            this.labelXoffset.AutoSize = true;
            this.labelXoffset.Location = new System.Drawing.Point(190, 65);
            this.labelXoffset.Name = "labelXoffset";
            this.labelXoffset.Size = new System.Drawing.Size(53, 12);
            this.labelXoffset.TabIndex = 18;
            this.labelXoffset.Text = "X Offset";
            // 
            // textBoxXoffset
            // 
            this.textBoxXoffset.Location = new System.Drawing.Point(260, 62);
            this.textBoxXoffset.Name = "textBoxXoffset";
            this.textBoxXoffset.Size = new System.Drawing.Size(60, 19);
            this.textBoxXoffset.TabIndex = 19;
            this.textBoxXoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelYoffset
            // 
            this.labelYoffset.AutoSize = true;
            this.labelYoffset.Location = new System.Drawing.Point(190, 90);
            this.labelYoffset.Name = "labelYoffset";
            this.labelYoffset.Size = new System.Drawing.Size(53, 12);
            this.labelYoffset.TabIndex = 20;
            this.labelYoffset.Text = "Y Offset";
            // 
            // textBoxYoffset
            // 
            this.textBoxYoffset.Location = new System.Drawing.Point(260, 87);
            this.textBoxYoffset.Name = "textBoxYoffset";
            this.textBoxYoffset.Size = new System.Drawing.Size(60, 19);
            this.textBoxYoffset.TabIndex = 21;
            this.textBoxYoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelLineBytes
            // 
            this.labelLineBytes.AutoSize = true;
            this.labelLineBytes.Location = new System.Drawing.Point(190, 115);
            this.labelLineBytes.Name = "labelLineBytes";
            this.labelLineBytes.Size = new System.Drawing.Size(65, 12);
            this.labelLineBytes.TabIndex = 22;
            this.labelLineBytes.Text = "Line Bytes";
            // 
            // textBoxLineBytes
            // 
            this.textBoxLineBytes.Location = new System.Drawing.Point(260, 112);
            this.textBoxLineBytes.Name = "textBoxLineBytes";
            this.textBoxLineBytes.Size = new System.Drawing.Size(60, 19);
            this.textBoxLineBytes.TabIndex = 23;
            this.textBoxLineBytes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(164, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormFontInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 227);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textBoxLineBytes);
            this.Controls.Add(this.labelLineBytes);
            this.Controls.Add(this.textBoxYoffset);
            this.Controls.Add(this.labelYoffset);
            this.Controls.Add(this.textBoxXoffset);
            this.Controls.Add(this.labelXoffset);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.textBoxWidth);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.textBoxCharset);
            this.Controls.Add(this.labelCharset);
            this.Controls.Add(this.textBoxSpacing);
            this.Controls.Add(this.labelSpacing);
            this.Controls.Add(this.textBoxSetwidth);
            this.Controls.Add(this.labelSetwidth);
            this.Controls.Add(this.textBoxSlant);
            this.Controls.Add(this.labelSlant);
            this.Controls.Add(this.textBoxWeight);
            this.Controls.Add(this.labelWeight);
            this.Controls.Add(this.textBoxFamily);
            this.Controls.Add(this.labelFamily);
            this.Controls.Add(this.textBoxFoundry);
            this.Controls.Add(this.labelFoundry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFontInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Font Data";
            this.Load += new System.EventHandler(this.FormFontInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFoundry;
        private System.Windows.Forms.TextBox textBoxFoundry;
        private System.Windows.Forms.Label labelFamily;
        private System.Windows.Forms.TextBox textBoxFamily;
        private System.Windows.Forms.Label labelWeight;
        private System.Windows.Forms.TextBox textBoxWeight;
        private System.Windows.Forms.Label labelSlant;
        private System.Windows.Forms.TextBox textBoxSlant;
        private System.Windows.Forms.Label labelSetwidth;
        private System.Windows.Forms.TextBox textBoxSetwidth;
        private System.Windows.Forms.Label labelSpacing;
        private System.Windows.Forms.TextBox textBoxSpacing;
        private System.Windows.Forms.Label labelCharset;
        private System.Windows.Forms.TextBox textBoxCharset;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Label labelXoffset;
        private System.Windows.Forms.TextBox textBoxXoffset;
        private System.Windows.Forms.Label labelYoffset;
        private System.Windows.Forms.TextBox textBoxYoffset;
        private System.Windows.Forms.Label labelLineBytes;
        private System.Windows.Forms.TextBox textBoxLineBytes;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
