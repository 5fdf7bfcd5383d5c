/*
 * Returns the first DXGI adapter whose highest supported Direct3D 11 feature level reaches the
 * requested minimum, together with its index. When none does, it returns the last enumerated
 * adapter and its index.
 */
using SharpDX.DXGI;
using SharpDX.Direct3D;

namespace DirectXHelper.Utils {
	public static class AdaptersHelper {
		public static Adapter FindAdapter(FeatureLevel minFutureLevel, out int adapterIndex) {
			Factory factory = new Factory1();
			for ( int i = 0; i < factory.Adapters.Length; i++ ) {
				FeatureLevel level = SharpDX.Direct3D11.Device.GetSupportedFeatureLevel(factory.Adapters[i]);
				if ( level >= minFutureLevel ) {
					adapterIndex = i;
					return factory.Adapters[adapterIndex];
				}
			}

			adapterIndex = factory.Adapters.Length - 1;

			return factory.Adapters[factory.Adapters.Length - 1];
		}
	}
}
