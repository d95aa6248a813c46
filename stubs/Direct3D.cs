// Stand-in for Managed DirectX (Microsoft.DirectX.Direct3D), which no registry serves here: a renderer
// and a device are not rebuilt. Only the members dgsample1 calls; Clear keeps the colour and Present
// paints it over the client area of the control the device was made for (GDI+). Lost marks the
// device lost, as a screen lock would: Present then fails until Reset.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
	public enum SwapEffect { Discard }
	public enum PresentInterval { Immediate }
	public enum DeviceType { Hardware }
	public enum CreateFlags { SoftwareVertexProcessing }
	public enum Cull { None }
	public enum ClearFlags { Target }

	public class PresentParameters
	{
		public bool Windowed;
		public SwapEffect SwapEffect;
		public PresentInterval PresentationInterval;
	}

	public class RenderStates
	{
		public Cull CullMode;
		public bool Lighting;
	}

	public class Device
	{
		public RenderStates RenderState = new RenderStates();
		Control target;
		Color color;
		public bool Lost;

		public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, PresentParameters[] presentationParameters)
		{
			target = renderWindow;
		}
		public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
		{
			this.color = color;
		}
		public void BeginScene()
		{
		}
		public void EndScene()
		{
		}
		public void Present()
		{
			if (Lost) throw new System.InvalidOperationException("Device lost");
			using (Graphics g = target.CreateGraphics())
			{
				g.Clear(color);
			}
		}
		public void Reset(params PresentParameters[] presentationParameters)
		{
			Lost = false;
		}
	}
}
