using System.Drawing;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;

namespace dgsample1
{
	public class PririVelDG
	{
		public PririVelDG(Control wind)
		{
			pp=new PresentParameters   ();
			pp.Windowed               =true;
			pp.SwapEffect             =SwapEffect.Discard;
			// Immediate presents without waiting for vertical sync; pacing comes from the caller.
			pp.PresentationInterval   =PresentInterval.Immediate;
            // Adapter 0 with the hardware device; Discard lets the driver throw away the back
            // buffer after each present.
            device                    =new Device(0,DeviceType.Hardware,wind,CreateFlags.SoftwareVertexProcessing ,new PresentParameters[] {pp});
			device.RenderState.CullMode=Cull.None;
			device.RenderState.Lighting=false;
		}
		public void Clear(Color color)
		{
			device.Clear(ClearFlags.Target,color,1.0f,0);
		}
		public void Begin()
		{
			device.BeginScene();
		}
		public void End()
		{
			device.EndScene();
		}
		public void Present()
		{
			// A failure from Present, such as a lost device, resets the device so later frames
			// draw again; a reset that fails while the device is still lost is tried next frame.
			if(device==null){return;}
			try
			{
				device.Present();
			}
			catch
			{
				try{device.Reset(pp);}catch{}
			}
		}
		Device device = null;
		PresentParameters pp = null;
	}
}
