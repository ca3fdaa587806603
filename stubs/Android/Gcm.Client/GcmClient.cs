// Stand-in for Gcm.Client's GcmClient. No Google services exist here, so there is no device or
// manifest to check and no registration: each call does nothing.
using Android.Content;

namespace Gcm.Client
{
	public static class GcmClient
	{
		public static void CheckDevice (Context context) { }

		public static void CheckManifest (Context context) { }

		public static void Register (Context context, params string[] senderIds) { }
	}
}
