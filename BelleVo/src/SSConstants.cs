namespace BelleVo
{
	public class SSConstants
	{
		public static readonly string TAG = "[HEARING APP] ";
		public static readonly string SharableLinkEN = "http://www.hearing-store.example/hearing/app";
		public static readonly string SharableLinkNL = "http://www.hearing-store-nl.example/horen/app";

		public static readonly string RequestAppointmentLinkEN = "http://www.hearing-store.example/hearing/stores";
		public static readonly string RequestAppointmentLinkNL = "http://www.hearing-store-nl.example/horen/winkelzoeker";

		/// <summary>
		/// Base for the store list; DownloadShopList may append "/" plus the cached hash. The
		/// setting STORE_LIST_URL points it at another server.
		/// </summary>
		public static readonly string UrlStoreList = System.Environment.GetEnvironmentVariable ("STORE_LIST_URL") ?? "http://203.0.113.10:3002/getDataJson";

        public static readonly string GoogleAnalitycsID = "YOUR_GOOGLE_ANALYTICS_ID";

		/// <summary>
		/// Unit codes passed to SSUtilsCore.Distance, which also accepts 'N'; any other code yields
		/// miles.
		/// </summary>
		public const char Miles = 'M';
		public const char Kilometres = 'K';



		public SSConstants ()
		{
		}
	}
}
