namespace CarManagerV3
{
    partial class PleaseWait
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            lblContent = new Label();
            animatedProgressBar1 = new AnimatedProgressBar();
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(13, 10);
            label1.Name = "label1";
            label1.Size = new Size(140, 25);
            label1.TabIndex = 1;
            label1.Text = "Please wait...";
            label1.UseWaitCursor = true;
            // 
            // lblContent
            // 
            lblContent.AutoSize = true;
            lblContent.Location = new Point(13, 40);
            lblContent.Margin = new Padding(3, 5, 3, 10);
            lblContent.Name = "lblContent";
            lblContent.Size = new Size(144, 20);
            lblContent.TabIndex = 2;
            lblContent.Text = "Saving your changes";
            lblContent.UseWaitCursor = true;
            // 
            // animatedProgressBar1
            // 
            animatedProgressBar1.Location = new Point(13, 73);
            animatedProgressBar1.Name = "animatedProgressBar1";
            animatedProgressBar1.PrimaryColor = Color.FromArgb(0, 120, 215);
            animatedProgressBar1.ProgressBackColor = Color.FromArgb(240, 240, 240);
            animatedProgressBar1.SecondaryColor = Color.FromArgb(100, 180, 255);
            animatedProgressBar1.Size = new Size(408, 22);
            animatedProgressBar1.TabIndex = 3;
            animatedProgressBar1.UseWaitCursor = true;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            flowLayoutPanel1.Controls.Add(label1);
            flowLayoutPanel1.Controls.Add(lblContent);
            flowLayoutPanel1.Controls.Add(animatedProgressBar1);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(10);
            flowLayoutPanel1.Size = new Size(437, 153);
            flowLayoutPanel1.TabIndex = 4;
            flowLayoutPanel1.UseWaitCursor = true;
            flowLayoutPanel1.WrapContents = false;
            // 
            // PleaseWait
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(437, 153);
            ControlBox = false;
            Controls.Add(flowLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PleaseWait";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Please Wait";
            TopMost = true;
            UseWaitCursor = true;
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Label label1;
        private Label lblContent;
        private AnimatedProgressBar animatedProgressBar1;
        private FlowLayoutPanel flowLayoutPanel1;
    }
}
