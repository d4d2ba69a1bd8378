using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace UOMAPLib
{
	internal sealed partial class _DUOMapEvents_EventProvider
	{
		/// <summary>
		/// Tears down under the same lock as add and remove: every sink still listed is unadvised
		/// by its cookie and the connection point is released. With no sink ever added there is
		/// nothing to do, and nothing is thrown.
		/// </summary>
		~_DUOMapEvents_EventProvider()
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (_DUOMapEvents_SinkHelper helper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
				Monitor.Exit(this);
			}
		}
	}
}
