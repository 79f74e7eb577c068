// A plain stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached from here.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Unity Ads initialized " + gameId);
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			if (IsReady())
			{
				Debug.Log("Unity Ads video shown");
			}
		}
	}
}
