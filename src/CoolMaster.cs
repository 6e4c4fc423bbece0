/*
 * Wraps a native device handle for COM clients: OpenByIndex allocates and opens it, Close closes
 * and frees it, and Dispose routes to Close.
 */
using System;
using System.Runtime.InteropServices;


namespace SeltaVel
{
	[Guid("FA7A28E1-C6C5-403c-ADA9-F2286558EEEF")]
	[ProgId("CoolMaster")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class CoolMaster : IDisposable
	{
		unsafe private cm_t* m_pdev;
		unsafe public CoolMaster()
		{
			m_pdev = null;
		}

		private void ReleaseDevice()
		{
			Close();
		}

		unsafe public Int32 OpenByIndex(Int32 index)
		{
			ReleaseDevice();
			cm_t* pdev = (cm_t*)NativeMethods.@new(8UL);
			this.m_pdev = pdev;
			if (pdev == null)
			{
				// Allocation returned null, so 12 is returned without calling cm_open.
				return 12;
			}
			else
			{
				return NativeMethods.cm_open(pdev, index);
			}
		}

		unsafe public Int32 Close()
		{
			// Stays -1 when no device is held.
			Int32 rc = -1;
			if (this.m_pdev != null)
			{
				rc = NativeMethods.cm_close(this.m_pdev);
				// The block is freed and cleared only when cm_close returns 0; otherwise the
				// pointer stays set so Close can be called again.
				if (rc == 0)
				{
					NativeMethods.delete(this.m_pdev);
					this.m_pdev = null;
				}
			}
			return rc;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				Close();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
