namespace BlueNote.Controls
{
	partial class StopCondition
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpStopCondition = new System.Windows.Forms.GroupBox();
			this.chkTillNoEffect = new System.Windows.Forms.CheckBox();
			this.txtMaxIteration = new System.Windows.Forms.TextBox();
			this.txtEpsilon = new System.Windows.Forms.TextBox();
			this.lblMaxIteration = new System.Windows.Forms.Label();
			this.lblEpsilon = new System.Windows.Forms.Label();
			this.grpStopCondition.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpStopCondition
			// 
			this.grpStopCondition.Controls.Add(this.chkTillNoEffect);
			this.grpStopCondition.Controls.Add(this.txtMaxIteration);
			this.grpStopCondition.Controls.Add(this.txtEpsilon);
			this.grpStopCondition.Controls.Add(this.lblMaxIteration);
			this.grpStopCondition.Controls.Add(this.lblEpsilon);
			this.grpStopCondition.Location = new System.Drawing.Point(0, 0);
			this.grpStopCondition.Name = "grpStopCondition";
			this.grpStopCondition.Size = new System.Drawing.Size(212, 94);
			this.grpStopCondition.TabIndex = 4;
			this.grpStopCondition.TabStop = false;
			this.grpStopCondition.Text = "Stop condition:";
			// 
			// chkTillNoEffect
			// 
			this.chkTillNoEffect.AutoSize = true;
			this.chkTillNoEffect.Location = new System.Drawing.Point(9, 19);
			this.chkTillNoEffect.Name = "chkTillNoEffect";
			this.chkTillNoEffect.Size = new System.Drawing.Size(117, 17);
			this.chkTillNoEffect.TabIndex = 2;
			this.chkTillNoEffect.Text = "Till no further effect";
			this.chkTillNoEffect.UseVisualStyleBackColor = true;
			this.chkTillNoEffect.CheckedChanged += new System.EventHandler(this.chkTillNoEffect_CheckedChanged);
			// 
			// txtMaxIteration
			// 
			this.txtMaxIteration.Location = new System.Drawing.Point(106, 68);
			this.txtMaxIteration.Name = "txtMaxIteration";
			this.txtMaxIteration.Size = new System.Drawing.Size(100, 20);
			this.txtMaxIteration.TabIndex = 1;
			this.txtMaxIteration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxIteration.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxIteration_Validating);
			// 
			// txtEpsilon
			// 
			this.txtEpsilon.Location = new System.Drawing.Point(106, 42);
			this.txtEpsilon.Name = "txtEpsilon";
			this.txtEpsilon.Size = new System.Drawing.Size(100, 20);
			this.txtEpsilon.TabIndex = 0;
			this.txtEpsilon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEpsilon.Validating += new System.ComponentModel.CancelEventHandler(this.txtEpsilon_Validating);
			// 
			// lblMaxIteration
			// 
			this.lblMaxIteration.AutoSize = true;
			this.lblMaxIteration.Location = new System.Drawing.Point(6, 71);
			this.lblMaxIteration.Name = "lblMaxIteration";
			this.lblMaxIteration.Size = new System.Drawing.Size(71, 13);
			this.lblMaxIteration.TabIndex = 1;
			this.lblMaxIteration.Text = "Max Iteration:";
			// 
			// lblEpsilon
			// 
			this.lblEpsilon.AutoSize = true;
			this.lblEpsilon.Location = new System.Drawing.Point(6, 45);
			this.lblEpsilon.Name = "lblEpsilon";
			this.lblEpsilon.Size = new System.Drawing.Size(44, 13);
			this.lblEpsilon.TabIndex = 0;
			this.lblEpsilon.Text = "Epsilon:";
			// 
			// StopCondition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.grpStopCondition);
			this.Name = "StopCondition";
			this.Size = new System.Drawing.Size(212, 94);
			this.Load += new System.EventHandler(this.StopCondition_Load);
			this.grpStopCondition.ResumeLayout(false);
			this.grpStopCondition.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpStopCondition;
		private System.Windows.Forms.CheckBox chkTillNoEffect;
		private System.Windows.Forms.TextBox txtMaxIteration;
		private System.Windows.Forms.TextBox txtEpsilon;
		private System.Windows.Forms.Label lblMaxIteration;
		private System.Windows.Forms.Label lblEpsilon;
	}
}
