/*
 * Holds settings for the whole process as two static objects. One holds release settings for the
 * network endpoint and asset bundles; the other holds development settings for a test account and
 * lobby and in-game options. Load reads the Configure and DevConfigure text assets from Resources
 * and replaces each object with the parsed XML. A missing asset leaves the defaults from the field
 * initializers in place.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Configure
{
	public class ConfigureSetting
	{
		/// <summary>
		/// Nested sections are created up front, so a default instance never has a null section.
		/// </summary>
		public NetworkInfo networkInfo = new NetworkInfo ();

		public AssetBundleInfo assetBundleInfo = new AssetBundleInfo ();

		public class NetworkInfo
		{
			public string connectIP;
			public int connectPort;
		}

		public class AssetBundleInfo
		{
			public string aseetBundleIP;
			public int aseetBundleVersion;
			public int appVersionNum;
			public string market;
		}


	}

	public class DevelopConfigure
	{
		public AccountInfo accountInfo = new AccountInfo ();

		public LobbyEnv lobbyEnv = new LobbyEnv ();
		public InGameEnv gameEnv = new InGameEnv ();

		public class AccountInfo
		{
			public int accountType;
			public string accountID;
		}

		public class LobbyEnv
		{
			public int heroJob;
			public int heroSkin;
			public bool characterView;
			public bool isProposal;

			public LanguageController.eCountry language;
			public bool skipLogo;
		}

		public class InGameEnv
		{
			public bool keepCard;
			public int mapType;

			public int allyHeroJob;
			public int allyHeroSkin;

			public int enemyHeroJob;
			public int enemyHeroSkin;

			public bool intro;

			public bool showCardIndex;
			public bool useLocalResource;
		}
	}

	/// <summary>
	/// Never null from the start, so reading before Load gives zero, false or null values rather
	/// than an exception.
	/// </summary>
	public static ConfigureSetting configureSetting = new ConfigureSetting();
	public static DevelopConfigure developConfigure = new DevelopConfigure();

	public static void Load()
	{
		LoadXml ();
		DevLoadXml ();
	}

	public static void LoadXml(){

		TextAsset asset = Resources.Load ("Configure") as TextAsset;
		if (asset != null) {
			// The whole object is replaced, so references to the old nested sections taken before
			// loading keep the old values.
			configureSetting = XmlLoader.ReadClass<ConfigureSetting>( asset.bytes );
		}
	}

	public static void DevLoadXml(){

		TextAsset asset = Resources.Load ("DevConfigure") as TextAsset;
		if (asset != null) {
			developConfigure = XmlLoader.ReadClass<DevelopConfigure>( asset.bytes );
		}
	}

	public static void CreateDefaultConfigure()
	{
	}
}
