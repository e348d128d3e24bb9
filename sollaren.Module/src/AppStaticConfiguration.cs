/*
 * Settings for the module, held in static members: endpoints, timeouts, OAuth identifiers, limits
 * for unregistered use, file paths and the display names of the default reports. Several values
 * depend on runtime state. The web endpoint and the HTTP timeout switch on whether a debugger is
 * attached. The slogan, the default country and the report names switch on
 * CultureInfo.CurrentCulture being exactly "nl-NL". The report names are read when the predefined
 * reports are registered and again when a report is looked up by display name, so both reads must
 * see the same culture for the lookup to match.
 */
using DevExpress.ExpressApp;
using System;
using System.Globalization;
using System.Linq;

namespace sollaren.Module
{

	/// <summary>
	/// Expression-bodied properties (=&gt;) are evaluated again on every read. Fields and get-only
	/// auto-properties are set once, when the type is initialized.
	/// </summary>
	public static class AppStaticConfiguration
	{

		// WebAPI, do not change the endpoint EVER!

		public static string WebApiEndPoint => System.Diagnostics.Debugger.IsAttached
			? "https://localhost:7188"
			: "https://invoicing.example";


		/// <summary>
		/// Reads the four-part version of the assembly that contains this class, not the version of
		/// the entry executable.
		/// </summary>
		public static string Version => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

		// THIS IS ONLY HERE WHILE DEBUGGING, to fake the licensing expiry
		public static TimeSpan DebugAddTimeSpanToCurrentDateTime { get; } = TimeSpan.FromDays(0);

		public static string PostHogApiKey => @"<POSTHOG_API_KEY>";
		public static string PostHogUrl => @"https://eu.i.posthog.com/capture/";


		public const string ReportDataTypeName_Invoice = "sollaren.Module.BusinessObjects.Invoice";
		public const string ReportDataTypeName_Quotation = "sollaren.Module.BusinessObjects.Quotation";

		public static string ApplicationName => "ZZPfact Ultimate";

		public static string ApplicationIdentifier => "SollaRen";

		public static string Slogan
		{
			get
			{
				// Matches the culture name exactly, so "nl-BE" or plain "nl" get the English
				// slogan.
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return SloganNL;

				return SloganEN;
			}
		}

		public static string DebugRestoreFile = @"C:\Users\developer\Downloads\zzpfact.sfb";
		public static string Website = @"https://invoicing.example";
		public static string CompanyName = "FENVORO.NET";
		public static string SloganNL = "Toolkit voor jouw bedrijf"; // Must be sensibly translated to other languages
		public static string SloganEN = "Toolbelt for your business"; // Must be sensibly translated to other languages
		public static DateTimeOffset? BetaExpiryDate = new DateTimeOffset(2225, 1, 1, 0, 0, 0, services.DateTimeService.Now().Offset);
		public static string EnforceLanguage = "nl-NL";
		/// <summary>
		/// Computed once at type initialization from EnforceLanguage: "nl-NL" splits into ["nl",
		/// "NL"], and the second part upper-cased gives "NL". EnforceLanguage must therefore
		/// contain a hyphen.
		/// </summary>
		public static string CountryOfOrigin = EnforceLanguage.Split('-')[1].ToUpper();
		public static TimeSpan AskNewsletterAgainInDays = TimeSpan.FromDays(180);
		public static string DownloadAndVersionIdentifier = "zzpfact-ultimate"; // Don't change once live
		public static string DefaultSubscriptionName = "VIP";

		public static int RepeatBuyCreditsInDays = 30;

		public static TimeSpan LoginTimeout { get; } = TimeSpan.FromMinutes(5);

		public static TimeSpan LogoutTimeout { get; } = TimeSpan.FromSeconds(3);

		/// <summary>
		/// Returns 90 seconds when a debugger is attached and 15 seconds otherwise. The check runs
		/// on each read, so attaching a debugger mid-session changes the values that follow.
		/// </summary>
		public static TimeSpan HttpTimeout => System.Diagnostics.Debugger.IsAttached
			? TimeSpan.FromSeconds(90)
			: TimeSpan.FromSeconds(15);

		/// <summary>
		/// Returns the Country with Code "NL" only under the nl-NL culture. Any other culture, or
		/// no such row in the database, yields null, so callers must cope with having no default.
		/// </summary>
		public static BusinessObjects.Country? GetDefaultCountry(IObjectSpace objectSpace)
		{
			if (CultureInfo.CurrentCulture.Name == "nl-NL")
				return objectSpace.GetObjects<BusinessObjects.Country>().FirstOrDefault(x => x.Code == "NL");

			return null;
		}

		/// <summary>
		/// Gives a Dutch name under nl-NL and an English name elsewhere. The text in parentheses
		/// names the report's language. For example, the Dutch-layout invoice is "Factuur
		/// Standaard" in nl-NL and "Invoice Default (Dutch)" otherwise.
		/// </summary>
		public static string ReportInvoiceDefaultDisplayName
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Factuur Standaard";

				return "Invoice Default (Dutch)";
			}
		}

		public static string ReportInvoiceDefaultDisplayNameEn
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Factuur Standaard (Engels)";

				return "Invoice Default";
			}
		}


		public static string ReportReminderDefaultDisplayName
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Factuurherinnering Standaard";

				return "Invoice Reminder Default (Dutch)";
			}
		}

		public static string ReportReminderDefaultDisplayNameEn
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Factuurherinnering Standaard (Engels)";

				return "Invoice Reminder Default";
			}
		}


		public static string ReportQuotationDefaultDisplayName
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Offerte Standaard";

				return "Quotation Default (Dutch)";
			}
		}

		public static string ReportQuotationDefaultDisplayNameEn
		{
			get
			{
				if (CultureInfo.CurrentCulture.Name == "nl-NL")
					return "Offerte Standaard (Engels)";

				return "Quotation Default";
			}
		}

		// = SSO Endpoint
		public static string OAuthEndpoint => @"https://auth.identity-provider.example/oauth2";

		// Tenant_Id = CID
		public static string OAuthTenantId => @"<OAUTH_TENANT_ID>";

		// UUID = Application_Id
		public static string OAuthClientId => @"<OAUTH_CLIENT_ID>";


		/// <summary>
		/// The application id and the audience both reuse the client id, so changing OAuthClientId
		/// changes all three.
		/// </summary>
		public static string OAuthApplicationId => OAuthClientId;
		public static string OAuthAudience => OAuthClientId;

		public static string OAuthScope => @"openid profile email offline_access";


		/// <summary>
		/// Both watermarks use the Dutch slogan whatever the current culture is.
		/// </summary>
		public static string WatermarkTextReport => "Gemaakt met: " + AppStaticConfiguration.ApplicationName + " - " + AppStaticConfiguration.SloganNL;
		public static string WatermarkTextEmail => "Mede mogelijk gemaakt door: " + AppStaticConfiguration.ApplicationName + " - " + AppStaticConfiguration.SloganNL;


		/// <summary>
		/// Item caps for unregistered use, one per entity type, each set to 12.
		/// </summary>
		public static int MaxExpenseItemsUnregistered => 12;
		public static int MaxInvoicesItemsUnregistered => 12;
		public static int MaxQuotationItemsUnregistered => 12;
		public static int MaxRelationItemsUnregistered => 12;
		public static int MaxProjectItemsUnregistered => 12;
		public static int MaxOfferingItemsUnregistered => 12;


		public static string HelpLinkPlaceholders => @"https://help.invoicing.example/sjablonen.html#velden";
		public static string HelpLinkAiUserCommand => @"https://help.invoicing.example/turbo-assistent.html";


		/// <summary>
		/// Resolved on every read, so each access also creates the data folder if it is missing.
		/// </summary>
		public static string SqliteDatabasePath => GetApplicationDataFilePath("sollaren.db");

		/// <summary>
		/// Builds a path inside a "sollaren" subfolder of the per-user application-data folder,
		/// creating the subfolder first if it does not exist. The file itself is neither created
		/// nor checked.
		/// </summary>
		public static string GetApplicationDataFilePath(string filename)
		{
			string folder = System.IO.Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
				, "sollaren");

			if (!System.IO.Directory.Exists(folder))
			{
				System.IO.Directory.CreateDirectory(folder);
			}

			return System.IO.Path.Combine(folder, filename);
		}


		/// <summary>
		/// Inserts the count and the plural noun into a Dutch message. For example, ("facturen",
		/// 12) gives "... Je hebt inmiddels 12 facturen aangemaakt."
		/// </summary>
		public static string GetReachedLimitUnregisteredText(string itemNamePlural, int itemsAdded)
		{
			return $"Je bent lekker bezig. Je hebt inmiddels {itemsAdded} {itemNamePlural} aangemaakt.";
		}
	}
}
