/*
 * Lets the CPU wait for the GPU: the constructor issues an event query on a device context, and
 * WaitFor ends it and spins on GetData until completion is reported with a nonzero value.
 */
using SharpDX.Direct3D11;
using System;

namespace DirectXHelper.Utils {
	class D3D11EventQuery : IDisposable {
		private Query query;
		private DeviceContext context;

		public D3D11EventQuery(DeviceContext deviceContext) {
			context = deviceContext;
			var description = new QueryDescription {
				Type = QueryType.Event,
				Flags = QueryFlags.None,
			};
			query = new Query(context.Device, description);
			context.Begin(query);
		}

		public void Dispose() {
			query.Dispose();
		}

		public void WaitFor() {
			context.End(query);
			int data = 0;
			bool result = false;
			while ( !result || data == 0 ) {
				result = context.GetData(query, out data);
			}
		}
	}
}
