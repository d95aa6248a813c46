/*
 * Opens a form, sets its client area to 800x600, and clears it through PririVelDG on a fixed
 * roughly 60 frames-per-second schedule to a slowly shifting color, pumping window messages until
 * the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace dgsample1
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			//Clean up any resources being used.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// Form1
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "Form1";
			this.Text = "DirectGraphicsSample1";

		}
		#endregion

        [STAThread]
		static void Main() 
		{
			Form1 frm=new Form1();			
			double nextTick  =Environment.TickCount;
			float  frameTime =1000.0f / 60.0f;
			frm.Show();
			frm.ClientSize=new System.Drawing.Size(800, 600);
			PririVelDG   dg=new PririVelDG(frm);
			while(frm.Created){
				if(Environment.TickCount >=nextTick){
					// A frame is drawn only while still inside its 16.67 ms slot; late slots are
					// skipped.
					if(Environment.TickCount<nextTick+frameTime){
						dg.Begin();
						// The sine term keeps each channel between 5 and 255, inside the FromArgb
						// range.
						int red=(int)(130+125*Math.Sin(Environment.TickCount/1000.0));
						int green=(int)(130+125*Math.Sin(Environment.TickCount/900.0));
						int blue=(int)(130+125*Math.Sin(Environment.TickCount/1100.0));
						dg.Clear(Color.FromArgb(red,green,blue));
						dg.End  ();
						dg.Present();					
					}
					// This advances even for skipped slots, so a stalled loop catches up without
					// drawing.
					nextTick+=frameTime;
				}
				// Lets the form handle input and closing, which ends the loop once Created turns
				// false.
				Application.DoEvents();
			} 
			
		}
	}
}
