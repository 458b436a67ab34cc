namespace JALVIRIO.Controls
{
    partial class LabelTextBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelTextBox));
            this.lbl = new System.Windows.Forms.Label();
            this.tbData = new System.Windows.Forms.TextBox();
            this.ebtnNumeric = new EnhancedButton();
            this.ebtnKeyboard = new EnhancedButton();
            this.chkBoxEstmate = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl.Location = new System.Drawing.Point(1, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(125, 23);
            this.lbl.TabIndex = 0;
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl.Click += new System.EventHandler(this.OnClickLabel);
            // 
            // tbData
            // 
            this.tbData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbData.Location = new System.Drawing.Point(126, 1);
            this.tbData.Name = "tbData";
            this.tbData.Size = new System.Drawing.Size(376, 21);
            this.tbData.TabIndex = 1;
            this.tbData.Enter += new System.EventHandler(this.OnEnterTxtBox);
            this.tbData.Click += new System.EventHandler(this.OnClickTxtBox);
            // 
            // ebtnNumeric
            // 
            this.ebtnNumeric.BackgroundBitmap = ((System.Drawing.Image)(resources.GetObject("ebtnNumeric.BackgroundBitmap")));
            this.ebtnNumeric.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ebtnNumeric.BackgroundImage")));
            this.ebtnNumeric.Dock = System.Windows.Forms.DockStyle.Right;
            this.ebtnNumeric.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ebtnNumeric.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ebtnNumeric.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ebtnNumeric.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(174)))));
            this.ebtnNumeric.SecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(231)))), ((int)(((byte)(189)))));
            this.ebtnNumeric.GradientState = EnhancedButton.GradState.On;
            this.ebtnNumeric.Location = new System.Drawing.Point(566, 0);
            this.ebtnNumeric.Name = "ebtnNumeric";
            this.ebtnNumeric.ResizeFont = false;
            this.ebtnNumeric.Size = new System.Drawing.Size(73, 23);
            this.ebtnNumeric.TabIndex = 3;
            this.ebtnNumeric.Text = "Numbers";
            this.ebtnNumeric.Transition = TransitionEffect.None;
            this.ebtnNumeric.Click += new System.EventHandler(this.ebtnNumeric_Click);
            // 
            // ebtnKeyboard
            // 
            this.ebtnKeyboard.BackgroundBitmap = ((System.Drawing.Image)(resources.GetObject("ebtnKeyboard.BackgroundBitmap")));
            this.ebtnKeyboard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ebtnKeyboard.BackgroundImage")));
            this.ebtnKeyboard.Dock = System.Windows.Forms.DockStyle.Right;
            this.ebtnKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ebtnKeyboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ebtnKeyboard.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ebtnKeyboard.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(231)))), ((int)(((byte)(189)))));
            this.ebtnKeyboard.SecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(174)))));
            this.ebtnKeyboard.GradientState = EnhancedButton.GradState.On;
            this.ebtnKeyboard.Location = new System.Drawing.Point(639, 0);
            this.ebtnKeyboard.Name = "ebtnKeyboard";
            this.ebtnKeyboard.ResizeFont = false;
            this.ebtnKeyboard.Size = new System.Drawing.Size(73, 23);
            this.ebtnKeyboard.TabIndex = 2;
            this.ebtnKeyboard.Text = "Keyboard";
            this.ebtnKeyboard.Transition = TransitionEffect.None;
            this.ebtnKeyboard.Click += new System.EventHandler(this.ebtnKeyboard_Click);
            // 
            // chkBoxEstmate
            // 
            this.chkBoxEstmate.AutoSize = true;
            this.chkBoxEstmate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxEstmate.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkBoxEstmate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEstmate.Location = new System.Drawing.Point(508, 0);
            this.chkBoxEstmate.Name = "chkBoxEstmate";
            this.chkBoxEstmate.Padding = new System.Windows.Forms.Padding(3, 1, 5, 0);
            this.chkBoxEstmate.Size = new System.Drawing.Size(58, 23);
            this.chkBoxEstmate.TabIndex = 4;
            this.chkBoxEstmate.Text = "Est.";
            this.chkBoxEstmate.UseVisualStyleBackColor = true;
            this.chkBoxEstmate.CheckedChanged += new System.EventHandler(this.OnChkboxCheckChnged);
            // 
            // LabelTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBoxEstmate);
            this.Controls.Add(this.tbData);
            this.Controls.Add(this.ebtnNumeric);
            this.Controls.Add(this.ebtnKeyboard);
            this.Controls.Add(this.lbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LabelTextBox";
            this.Size = new System.Drawing.Size(712, 23);
            this.SizeChanged += new System.EventHandler(this.OnSizechanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkBoxEstmate;
        private EnhancedButton ebtnKeyboard;
        private EnhancedButton ebtnNumeric;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.TextBox tbData;
    }
}
