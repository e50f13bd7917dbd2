/*
 * Captures a hand-drawn signature in a picture box. Load puts a blank bitmap the size of the box
 * into it. Mouse-down turns drawing on. While it is on, each mouse-move paints a small black dot
 * into that bitmap and forces a repaint. Mouse-up turns drawing off and marks the control as
 * signed. Signature returns the bitmap as drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxleTec
{
	public class SignatureControl : UserControl
	{
		#region Members

		private bool isMouseDown;
		/// <summary>
		/// Becomes true on any mouse-up over the box, even a click that drew nothing; it is never
		/// set back to false here.
		/// </summary>
		public bool Signed;

		private IContainer components;
		private Label SignatureLabel;
		private PictureBox SignaturePictureBox;

		#endregion Members

		#region Constructor

		public SignatureControl()
		{
			InitializeComponent();
		}

		#endregion Constructor

		#region Public Properties

		public Image Signature
		{
			get { return SignaturePictureBox.Image; }
		}

		#endregion Public Properties

		#region Event Handlers

		private void SignaturePictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			isMouseDown = true;
		}

		private void SignaturePictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			isMouseDown = false;

			Signed = true;
		}

		#endregion Event Handlers

		#region Methods

		/// <summary>
		/// Paints into the bitmap the PictureBox shows, so the caller must Invalidate to see it. pt
		/// is the dot's top-left corner, so a point at (10,10) fills roughly 10 to 14 on each axis.
		/// </summary>
		private void DrawDot(Image img, Point pt)
		{
			//create a new graphics object from our image
			using(Graphics g = Graphics.FromImage(img))
			{
				//create a small 4x4 px dot where our mouse-cursor is
				g.FillEllipse(Brushes.Black, pt.X, pt.Y, 4, 4);
			}
		}

		private void ClearSignature()
		{
			// With the designer size, this is a blank 600x115 bitmap, and it replaces any strokes
			// already drawn.
			SignaturePictureBox.Image = new Bitmap(SignaturePictureBox.Width, SignaturePictureBox.Height);
		}

		#endregion Methods

		private void SignaturePictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Dots land only where move events are reported, so fast strokes leave gaps between
			// them.
			if(isMouseDown)
			{
				DrawDot(SignaturePictureBox.Image, e.Location);
				SignaturePictureBox.Invalidate();
			}
		}

		/// <summary>
		/// The bitmap made here is what DrawDot draws into. Graphics.FromImage throws on a null
		/// image, so drawing depends on Load having run first.
		/// </summary>
		private void SignatureControl_Load(object sender, EventArgs e)
		{
			ClearSignature();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SignatureLabel = new Label();
			SignaturePictureBox = new PictureBox();
			((ISupportInitialize)SignaturePictureBox).BeginInit();
			SuspendLayout();
			//
			// SignatureLabel
			//
			SignatureLabel.AutoSize = true;
			SignatureLabel.BackColor = Color.Transparent;
			SignatureLabel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			SignatureLabel.ForeColor = Color.Black;
			SignatureLabel.Location = new Point(0, 2);
			SignatureLabel.Name = "SignatureLabel";
			SignatureLabel.Size = new Size(82, 17);
			SignatureLabel.TabIndex = 99;
			SignatureLabel.Text = "SIGNATURE:";
			//
			// SignaturePictureBox
			//
			SignaturePictureBox.BorderStyle = BorderStyle.FixedSingle;
			SignaturePictureBox.Location = new Point(0, 23);
			SignaturePictureBox.Name = "SignaturePictureBox";
			SignaturePictureBox.Size = new Size(600, 115);
			SignaturePictureBox.TabIndex = 98;
			SignaturePictureBox.TabStop = false;
			SignaturePictureBox.MouseDown += SignaturePictureBox_MouseDown;
			SignaturePictureBox.MouseMove += SignaturePictureBox_MouseMove;
			SignaturePictureBox.MouseUp += SignaturePictureBox_MouseUp;
			//
			// SignatureControl
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(SignatureLabel);
			Controls.Add(SignaturePictureBox);
			Name = "SignatureControl";
			Size = new Size(600, 138);
			Load += SignatureControl_Load;
			((ISupportInitialize)SignaturePictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
