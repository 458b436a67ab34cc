namespace JALVIRIO.Controls
{
    partial class ScrollToolBar
    {
        private EnhancedButton ebtnDownArrow;
        private EnhancedButton ebtnUpArrow;
        private System.Windows.Forms.Panel flpMain;

        private System.ComponentModel.IContainer components = null;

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
            this.flpMain = new System.Windows.Forms.Panel();
            this.ebtnDownArrow = new EnhancedButton();
            this.ebtnUpArrow = new EnhancedButton();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 30);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(150, 317);
            this.flpMain.TabIndex = 3;
            // 
            // ebtnDownArrow
            // 
            this.ebtnDownArrow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ebtnDownArrow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ebtnDownArrow.PrimaryColor = System.Drawing.Color.DeepSkyBlue;
            this.ebtnDownArrow.SecondaryColor = System.Drawing.Color.DarkBlue;
            this.ebtnDownArrow.GradientState = EnhancedButton.GradState.Off;
            this.ebtnDownArrow.ImageIndex = 1;
            this.ebtnDownArrow.Location = new System.Drawing.Point(0, 347);
            this.ebtnDownArrow.Name = "ebtnDownArrow";
            this.ebtnDownArrow.ResizeFont = false;
            this.ebtnDownArrow.Size = new System.Drawing.Size(150, 28);
            this.ebtnDownArrow.TabIndex = 1;
            this.ebtnDownArrow.Transition = TransitionEffect.Long;
            this.ebtnDownArrow.Click += new System.EventHandler(this.ebtnDownArrow_Click);
            // 
            // ebtnUpArrow
            // 
            this.ebtnUpArrow.Dock = System.Windows.Forms.DockStyle.Top;
            this.ebtnUpArrow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ebtnUpArrow.PrimaryColor = System.Drawing.Color.DeepSkyBlue;
            this.ebtnUpArrow.SecondaryColor = System.Drawing.Color.DarkBlue;
            this.ebtnUpArrow.GradientState = EnhancedButton.GradState.Off;
            this.ebtnUpArrow.Location = new System.Drawing.Point(0, 0);
            this.ebtnUpArrow.Name = "ebtnUpArrow";
            this.ebtnUpArrow.ResizeFont = false;
            this.ebtnUpArrow.Size = new System.Drawing.Size(150, 30);
            this.ebtnUpArrow.TabIndex = 0;
            this.ebtnUpArrow.Transition = TransitionEffect.Long;
            this.ebtnUpArrow.Click += new System.EventHandler(this.ebtnUpArrow_Click);
            // 
            // ScrollToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpMain);
            this.Controls.Add(this.ebtnDownArrow);
            this.Controls.Add(this.ebtnUpArrow);
            this.Name = "ScrollToolBar";
            this.Size = new System.Drawing.Size(150, 375);
            this.Resize += new System.EventHandler(this.OnResizeControl);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
