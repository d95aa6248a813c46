/*
 * Tests exercise Form1 and PririVelDG through reflection. One runs Main on an STA thread, waits
 * for its form, samples a screen pixel twice half a second apart and expects a change, then closes
 * the form and waits for the thread. The other marks the device lost and checks that Present
 * clears the flag and that drawing still succeeds after the window closes.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace dgsample1
{
	public class Form1Tests
	{
		static Color ReadScreen(Form frm)
		{
			// PointToScreen must run on the form's thread, hence Invoke; (400,300) is the centre
			// of the 800x600 client area.
			Point p=(Point)frm.Invoke(new Func<Point>(() => frm.PointToScreen(new Point(400, 300))));
			using (Bitmap b=new Bitmap(1, 1))
			{
				using (Graphics g=Graphics.FromImage(b)) g.CopyFromScreen(p, Point.Empty, new Size(1, 1));
				return b.GetPixel(0, 0);
			}
		}

		[Fact]
		public void MainDrawsDriftingColourIn800x600WindowUntilClosed()
		{
			Thread main=new Thread(() => typeof(Form1).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			Form frm=null;
			// Polls up to 100 times at 100 ms, about ten seconds, for Main's form to appear.
			for (int i=0; i < 100 && frm == null; i++)
			{
				Thread.Sleep(100);
				if (Application.OpenForms.Count > 0) frm=Application.OpenForms[0];
			}
			Thread.Sleep(1000);
			Assert.Equal("DirectGraphicsSample1", frm.Text);
			Assert.Equal(new Size(800, 600), (Size)frm.Invoke(new Func<Size>(() => frm.ClientSize)));
			Color first=ReadScreen(frm);
			Thread.Sleep(500);
			Assert.NotEqual(first, ReadScreen(frm));
			frm.BeginInvoke(new Action(frm.Close));
			Assert.True(main.Join(5000));
		}

		[Fact]
		public void PresentResetsLostDeviceAndDoesNotThrowAfterWindowIsGone()
		{
			Form frm=new Form();
			frm.Show();
			PririVelDG dg=new PririVelDG(frm);
			// The device field is private, so reflection reaches it to set Lost.
			Device device=(Device)typeof(PririVelDG).GetField("device", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dg);
			device.Lost=true;
			dg.Present();
			Assert.False(device.Lost);
			frm.Close();
			dg.Begin();
			dg.Clear(Color.Red);
			dg.End();
			dg.Present();
		}
	}
}
