/*
 * Drives a ten-step set-up assistant whose position is a single integer in user config, read fresh
 * on every call through GetCurrentStep and written only by SetCurrentStep, so the service itself
 * holds no step state between calls. GetHtml and GetViewToNavigateTo turn the current step into
 * Dutch instruction HTML and into the view the user should open. SkipStep and PrevStep move the
 * position by exactly one step without any check. DetermineNextStep moves forward only when the
 * current step's condition holds. Most conditions ask the given object space whether any row of a
 * type exists; one reads the cached license and one reads a flag from user config.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;


namespace sollaren.Module.services
{
	/// <summary>
	/// Walks the user through a fixed sequence of set-up steps; the current step is kept in user
	/// config, so progress survives restarts.
	/// </summary>
	public class StartupAssistantService : IStartupAssistantService
	{
		/// <summary>
		/// Only store of assistant progress: every read and write of the step goes through this
		/// service under UserConfigKey.StartupAssistantStep, and HasExecutedFirstTurboTask reads a
		/// second key, UserConfigKey.TurboTaskExecuted, from it.
		/// </summary>
		private readonly IUserConfigService _userConfigService;


		/// <summary>
		/// Keeps the injected config service without checking it, so a null argument only fails
		/// when the step is first read or saved.
		/// </summary>
		public StartupAssistantService(IUserConfigService userConfigService)
		{
			_userConfigService = userConfigService;
		}

		/// <summary>
		/// The objectSpace argument is not used by any branch; the HTML depends only on the stored
		/// step, read once per call. For example, a stored Step4CreateRelation returns
		/// GetAddRelationHtml, and Finished returns GetFinishedHtml rather than throwing.
		/// </summary>
		public string GetHtml(IObjectSpace objectSpace)
		{
			// Every step needs a case here, in GetViewToNavigateTo, SkipStep, PrevStep and
			// DetermineNextStep; a step missing from a switch throws NotImplementedException.
			switch (GetCurrentStep())
			{
				case StartupAssistantStep.Step1AddCompanyInfo:
					return GetAddCompanyInfoHtml();
				case StartupAssistantStep.Step2Account:
					return GetAddAccountHtml();
				case StartupAssistantStep.Step3Offering:
					return GetAddOfferingHtml();
				case StartupAssistantStep.Step4CreateRelation:
					return GetAddRelationHtml();
				case StartupAssistantStep.Step5CreateQuotation:
					return GetCreateQuotationHtml();
				case StartupAssistantStep.Step6CreateInvoice:
					return GetCreateInvoiceHtml();
				case StartupAssistantStep.Step7CreateAccount:
					return GetCreateAccountHtml();
				case StartupAssistantStep.Step8CreateExpense:
					return GetCreateExpenseHtml();
				case StartupAssistantStep.Step9AiCommand:
					return GetUseAiCommandHtml();
				case StartupAssistantStep.Step10ImportOldData:
					return GetImportOldDataHtml();
				case StartupAssistantStep.Finished:
					return GetFinishedHtml();
				default:
					throw new NotImplementedException();
			}

		}

		/// <summary>
		/// Returns null for Finished, so callers must handle a missing view. Each branch reads the
		/// step once, so a step saved by another call while this one runs does not change the view
		/// chosen.
		/// </summary>
		public View GetViewToNavigateTo(XafApplication application)
		{
			// Both object spaces are created on every call, even for steps that use neither or
			// only one.
			IObjectSpace globalObjectSpace =
				application.CreateObjectSpace(typeof(Settings));

			// Although created for UserRegistration, this object space is also used to load the
			// AiUserCommand object in the Step9AiCommand branch.
			IObjectSpace userRegistrationObjectSpace =
				application.CreateObjectSpace(typeof(UserRegistration));

			switch (GetCurrentStep())
			{
				case StartupAssistantStep.Step1AddCompanyInfo:
					// Settings is expected to hold at least one row; First throws if none exists.
					return application.CreateDetailView(globalObjectSpace, GetSettings(globalObjectSpace));
				case StartupAssistantStep.Step2Account:
					// Passing false makes the list view not the root view.
					return application.CreateListView(typeof(Account), false);
				case StartupAssistantStep.Step3Offering:
					return application.CreateListView(typeof(Offering), false);
				case StartupAssistantStep.Step4CreateRelation:
					return application.CreateListView(typeof(Relation), false);
				case StartupAssistantStep.Step5CreateQuotation:
					return application.CreateListView(typeof(Quotation), false);
				case StartupAssistantStep.Step6CreateInvoice:
					return application.CreateListView(typeof(Invoice), false);
				case StartupAssistantStep.Step7CreateAccount:
					// A new random key finds no stored object, so the detail view receives
					// whatever GetObjectByKey returns for an unknown key.
					return application.CreateDetailView(userRegistrationObjectSpace, userRegistrationObjectSpace.GetObjectByKey<UserRegistration>(Guid.NewGuid()));
				case StartupAssistantStep.Step8CreateExpense:
					return application.CreateListView(typeof(Expense), false);
				case StartupAssistantStep.Step9AiCommand:
					// Same pattern as Step7CreateAccount, but the object is looked up as
					// AiUserCommand through the space created for UserRegistration, again with a
					// fresh random key.
					return application.CreateDetailView(userRegistrationObjectSpace, userRegistrationObjectSpace.GetObjectByKey<AiUserCommand>(Guid.NewGuid()));
				case StartupAssistantStep.Step10ImportOldData:
					// Step10ImportOldData reopens the same Settings detail view as step 1, so it
					// has the same need for at least one Settings row.
					return application.CreateDetailView(globalObjectSpace, GetSettings(globalObjectSpace));
				case StartupAssistantStep.Finished:
					return null;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Moves one step forward whether or not the step's work is done; Finished stays Finished.
		/// </summary>
		public void SkipStep(XafApplication application)
		{
			// Each case maps to the next member in the fixed order, ending with
			// Step10ImportOldData to Finished; the application argument is not used by any case.
			switch (GetCurrentStep())
			{
				case StartupAssistantStep.Step1AddCompanyInfo:
					SetCurrentStep(StartupAssistantStep.Step2Account);
					break;
				case StartupAssistantStep.Step2Account:
					SetCurrentStep(StartupAssistantStep.Step3Offering);
					break;
				case StartupAssistantStep.Step3Offering:
					SetCurrentStep(StartupAssistantStep.Step4CreateRelation);
					break;
				case StartupAssistantStep.Step4CreateRelation:
					SetCurrentStep(StartupAssistantStep.Step5CreateQuotation);
					break;
				case StartupAssistantStep.Step5CreateQuotation:
					SetCurrentStep(StartupAssistantStep.Step6CreateInvoice);
					break;
				case StartupAssistantStep.Step6CreateInvoice:
					SetCurrentStep(StartupAssistantStep.Step7CreateAccount);
					break;
				case StartupAssistantStep.Step7CreateAccount:
					SetCurrentStep(StartupAssistantStep.Step8CreateExpense);
					break;
				case StartupAssistantStep.Step8CreateExpense:
					SetCurrentStep(StartupAssistantStep.Step9AiCommand);
					break;
				case StartupAssistantStep.Step9AiCommand:
					SetCurrentStep(StartupAssistantStep.Step10ImportOldData);
					break;
				case StartupAssistantStep.Step10ImportOldData:
					SetCurrentStep(StartupAssistantStep.Finished);
					break;
				// Finished does not move forward; only PrevStep can leave it.
				case StartupAssistantStep.Finished:
					break;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Moves one step back; Step1AddCompanyInfo is the floor and stays put.
		/// </summary>
		public void PrevStep()
		{
			// Mirror of SkipStep: each case maps to the previous member, so a change to the order
			// must be made in both switches to keep them inverse.
			switch (GetCurrentStep())
			{
				case StartupAssistantStep.Step2Account:
					SetCurrentStep(StartupAssistantStep.Step1AddCompanyInfo);
					break;
				case StartupAssistantStep.Step3Offering:
					SetCurrentStep(StartupAssistantStep.Step2Account);
					break;
				case StartupAssistantStep.Step4CreateRelation:
					SetCurrentStep(StartupAssistantStep.Step3Offering);
					break;
				case StartupAssistantStep.Step5CreateQuotation:
					SetCurrentStep(StartupAssistantStep.Step4CreateRelation);
					break;
				case StartupAssistantStep.Step6CreateInvoice:
					SetCurrentStep(StartupAssistantStep.Step5CreateQuotation);
					break;
				case StartupAssistantStep.Step7CreateAccount:
					SetCurrentStep(StartupAssistantStep.Step6CreateInvoice);
					break;
				case StartupAssistantStep.Step8CreateExpense:
					SetCurrentStep(StartupAssistantStep.Step7CreateAccount);
					break;
				case StartupAssistantStep.Step9AiCommand:
					SetCurrentStep(StartupAssistantStep.Step8CreateExpense);
					break;
				case StartupAssistantStep.Step10ImportOldData:
					SetCurrentStep(StartupAssistantStep.Step9AiCommand);
					break;
				// Going back from Finished returns to Step10ImportOldData, so a user who finished
				// can re-enter the assistant.
				case StartupAssistantStep.Finished:
					SetCurrentStep(StartupAssistantStep.Step10ImportOldData);
					break;
				case StartupAssistantStep.Step1AddCompanyInfo:
					break;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Advances at most one step per call: every check compares against the step read at the
		/// start, so a later if cannot fire after an earlier one saved a new step.
		/// </summary>
		public void DetermineNextStep(IObjectSpace objectSpace)
		{
			// Read once here. Each condition below is joined with && after the step test, so the
			// data query for a step runs only when that step is current. Example: at Step2Account
			// with one Account row, HasAccounts is true and Step3Offering is saved; the next test
			// still sees Step2Account, so HasOfferings is never queried in this call.
			var currentStep = GetCurrentStep();

			// HasCompanyInfo can throw when no Settings row exists, but it is only evaluated while
			// the stored step is Step1AddCompanyInfo.
			if (currentStep == StartupAssistantStep.Step1AddCompanyInfo && HasCompanyInfo(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step2Account);
			}
			if (currentStep == StartupAssistantStep.Step2Account && HasAccounts(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step3Offering);
			}
			if (currentStep == StartupAssistantStep.Step3Offering && HasOfferings(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step4CreateRelation);
			}
			if (currentStep == StartupAssistantStep.Step4CreateRelation && HasRelation(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step5CreateQuotation);
			}
			if (currentStep == StartupAssistantStep.Step5CreateQuotation && HasQuotations(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step6CreateInvoice);
			}
			if (currentStep == StartupAssistantStep.Step6CreateInvoice && HasInvoices(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step7CreateAccount);
			}
			// Unlike the other checks, HasUserAccount ignores the object space and depends on the
			// licensing service's cached data.
			if (currentStep == StartupAssistantStep.Step7CreateAccount && HasUserAccount(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step8CreateExpense);
			}
			if (currentStep == StartupAssistantStep.Step8CreateExpense && HasExpense(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step9AiCommand);
			}
			// No branch exists for Step10ImportOldData or Finished, so this method never advances
			// past Step10ImportOldData; only SkipStep reaches Finished.
			if (currentStep == StartupAssistantStep.Step9AiCommand && HasExecutedFirstTurboTask(objectSpace))
			{
				SetCurrentStep(StartupAssistantStep.Step10ImportOldData);
			}
		}

		private StartupAssistantStep GetCurrentStepFromConfig()
		{
			// Step1AddCompanyInfo is the value used when nothing is saved yet; a stored value that
			// matches no enum member makes the switches throw.
			return (StartupAssistantStep)_userConfigService.LoadInt(UserConfigKey.StartupAssistantStep, (int)StartupAssistantStep.Step1AddCompanyInfo);
		}

		/// <summary>
		/// Saved as the enum's integer value, so renumbering StartupAssistantStep changes the
		/// meaning of stored progress.
		/// </summary>
		private void SetCurrentStep(StartupAssistantStep step)
		{
			// Each move is saved right away with its own Save call; nothing here batches or rolls
			// back a step change.
			_userConfigService.Save(UserConfigKey.StartupAssistantStep, (int)step);
		}

		/// <summary>
		/// Public entry to the stored step with no caching, so every call reads the config again
		/// and sees a step just saved by SetCurrentStep.
		/// </summary>
		public StartupAssistantStep GetCurrentStep()
		{
			return GetCurrentStepFromConfig();
		}

		/// <summary>
		/// Fixed markup with no interpolation; the text points the user to the Settings screen,
		/// which matches the Settings detail view that GetViewToNavigateTo opens for this step.
		/// </summary>
		private string GetImportOldDataHtml()
		{
			return "<h4>Importeer je oude data van DorvoVik</h4>"
				   + "<p>Heb je al gegevens in DorvoVik staan? Geen probleem! Je kunt eenvoudig je oude data importeren, zodat je je nieuwe facturatieprogramma direct kunt gebruiken zonder iets te verliezen. Dit zorgt voor een naadloze overgang en behoud van je historische gegevens, zodat je snel verder kunt met je administratie.</p>"
				   + "<p>Open <strong>Instellingen</strong> in het menu en op de tab <strong>Systeeminformatie</strong> > <strong>Gegevens uit vorige versie DorvoVik importeren</strong>.</p>";
		}

		private string GetAddCompanyInfoHtml()
		{
			// Interpolated so the application name is inserted into the welcome text.
			return $"<h4>Voer je bedrijfsgegevens in</h4>"
				    +
				    $"<p>Welkom bij {AppStaticConfiguration.ApplicationName}! De assistent helpt je met opstarten om binnen no-time klaar te zijn voor het maken van je eerste factuur.</p>"
				    +
				    $"<p>Je bedrijfsgegevens worden op je offertes en facturen getoond en gebruikt als je deze verstuurd.</p>"
				    +
				    $"<p>Open <strong>Instellingen</strong> in het menu.</p>"
					+
					$"<p>Heb je dat gedaan, kom dan hier terug voor de volgende stap. Je kunt mij vinden (Opstarthulp) als eerste menu-item.</p>";
		}


		/// <summary>
		/// Plain string concatenation of fixed HTML; nothing in it depends on stored data or on the
		/// current step.
		/// </summary>
		private string GetAddAccountHtml()
		{
			return
				"<h4>Voeg je zakelijke bankrekening toe</h4>"
				+ "<p>Je bankrekening is nodig om je rekeningnummer op je facturen te tonen. Zo weten je klanten waar ze het bedrag naartoe moeten overmaken. Je kunt meerdere rekeningen toevoegen en per factuur kiezen welke je wilt gebruiken.</p>"
				+ "<p>Open <strong>Rekening</strong> in het menu en druk op <strong>Nieuw</strong>.</p>";
		}

		/// <summary>
		/// Matches the Offering list view that GetViewToNavigateTo opens for Step3Offering.
		/// </summary>
		private string GetAddOfferingHtml()
		{
			return
			  "<h4>Voeg je eerste product of dienst toe</h4>" +
			  "<p>Door een product of dienst toe te voegen, kun je deze eenvoudig hergebruiken op facturen en offertes zonder alles opnieuw in te voeren. Een product is een tastbaar item dat je verkoopt, terwijl een dienst een activiteit of service is die je aanbiedt. Zo werk je sneller en voorkom je fouten.</p>"
			  +
			  "<p>Open <strong>Product/Dienst</strong> in het menu en druk op <strong>Nieuw</strong>.</p>";
		}

		/// <summary>
		/// Matches the Relation list view that GetViewToNavigateTo opens for Step4CreateRelation.
		/// </summary>
		private string GetAddRelationHtml()
		{
			return
				"<h4>Voeg je eerste klant of leverancier toe</h4>"
				+ "<p>Met een klant of leverancier houd je bij wie je producten of diensten afneemt of aanbiedt. Je kunt klanten en leveranciers eenvoudig toevoegen en beheren, zodat je altijd een overzicht hebt van je relaties. Dit maakt het eenvoudig om facturen en offertes te maken en te versturen.</p>"
				+ "<p>Open <strong>Klant/Leverancier</strong> in het menu en druk op <strong>Nieuw</strong>.</p>";
		}

		/// <summary>
		/// Shown while HasQuotations is false; DetermineNextStep moves on to the invoice text once
		/// any Quotation exists.
		/// </summary>
		private string GetCreateQuotationHtml()
		{
			return
				"<h4>Yess! Maak je eerste offerte</h4>"
				+ "<p>Een offerte is een prijsvoorstel voor je klant. Hierin geef je aan welke producten of diensten je aanbiedt en tegen welke prijs. Zodra de klant akkoord gaat, kun je de offerte eenvoudig omzetten in een factuur. Dit bespaart tijd en voorkomt dubbel werk.</p>"
				+ "<p>Open <strong>Offerte</strong> in het menu en druk op <strong>Nieuw</strong>.</p>";
		}

		/// <summary>
		/// Shown while HasInvoices is false; DetermineNextStep moves on once any Invoice exists.
		/// </summary>
		private string GetCreateInvoiceHtml()
		{
			return
				"<h4>Voila! Maak je eerste factuur</h4>"
				+ "<p>Een factuur is een officieel betaalverzoek aan je klant. Hierop staan de geleverde producten of diensten, de prijs en de betaalgegevens. Nu je alles hebt ingesteld, kun je eenvoudig facturen maken en versturen. Je kunt facturen direct e-mailen, afdrukken of omzetten naar een pdf of ander bestand.</p>"
				+ "<p>Open <strong>Factuur</strong> in het menu en druk op <strong>Nieuw</strong>.</p>";
		}

		/// <summary>
		/// The text says this step may be done later, which in code means SkipStep, since
		/// DetermineNextStep only advances here when the cached license has an email.
		/// </summary>
		private string GetCreateAccountHtml()
		{
			return "<h4>Maak je account aan (of stel het nog even uit)</h4>"
					+
					"<p>Met een account haal je het beste uit de facturatiesoftware. Je kunt gebruikmaken van AI-functies zoals het automatisch verwerken van je uitgaven en het snel aanmaken van facturen, offertes en uitgaven met eenvoudige tekstcommando’s. Dit maakt je administratie nóg makkelijker en sneller! Wil je eerst verder verkennen? Geen probleem, je kunt deze stap later voltooien.</p>"
				+ "<p>Open <strong>Mijn Account</strong> in het menu en druk op <strong>Account Maken / Inlogger</strong>.</p>";
		}

		/// <summary>
		/// The last paragraph adds a second way to create an expense, but HasExpense only counts
		/// Expense rows, whichever way they were made.
		/// </summary>
		private string GetCreateExpenseHtml()
		{
			return
				"<h4>Voeg je eerste uitgave toe</h4>"
				+ "<p>Met uitgaven houd je bij welke kosten je maakt voor je bedrijf. Dit kan bijvoorbeeld een aankoop zijn voor je bedrijf, zoals een nieuwe laptop of een zakelijke lunch. Door je uitgaven bij te houden, krijg je inzicht in je kosten en kun je deze eenvoudig verwerken in je administratie.</p>"
				+ "<p>Open <strong>Uitgave</strong> in het menu en druk op <strong>Nieuw</strong>.</p>"
				+ "<p>Bonnen automatisch inlezen van <strong>foto</strong> of <strong>pdf</strong>? Kies dan <strong>Nieuw van bestand</strong>.</p>";
		}

		private string GetUseAiCommandHtml()
		{
			// The example command sits inside escaped double quotes, so the C# literal stays a
			// single string.
			return
				"<h4>Snel je ding doen!? Start je eerste TurboTaak</h4>"
				+ "<p>Met tekstcommando’s kun je razendsnel facturen, offertes en uitgaven aanmaken zonder alles handmatig in te voeren. Typ simpelweg wat je nodig hebt, zoals <em>\"Factuur voor Lisa, 3 uur advies à €75\"</em>, en de software vult de rest voor je in. Dit bespaart tijd en maakt je administratie nog efficiënter!</p>"
				+ "<p>Open <strong>TurboTaak</strong> in het menu en schrijf een <strong>AI opdracht</strong>.</p>";
		}

		/// <summary>
		/// Returned for Finished, the only step that GetViewToNavigateTo maps to no view.
		/// </summary>
		private string GetFinishedHtml()
		{
			return "<h4>Klaar!</h4>"
				   + "<p>Je hebt alle stappen doorlopen en bent klaar met het opzetten van je administratie. Heb je nog vragen of hulp nodig? Klik op <strong>Hulp</strong> in het menu of neem contact op met onze support. Veel succes met je administratie!</p>";
		}

		/// <summary>
		/// First without an OrderBy takes whichever Settings row the query returns first, so with
		/// several rows the choice is not fixed by this code; with none it throws.
		/// </summary>
		private Settings GetSettings(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Settings>(false).First();
		}
		private bool HasCompanyInfo(IObjectSpace objectSpace)
		{
			// Company info counts as present once CompanyName1 is non-empty; throws if no Settings
			// row exists.
			return !string.IsNullOrEmpty(objectSpace.GetObjectsQuery<Settings>(false).First().CompanyName1);
		}

		/// <summary>
		/// Any is true once at least one Account row exists, whatever its contents; this method and
		/// the similar ones below run only when DetermineNextStep is at their step.
		/// </summary>
		private bool HasAccounts(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Account>(false).Any();
		}

		/// <summary>
		/// Same existence test for Offering; a single row is enough to advance from Step3Offering.
		/// </summary>
		private bool HasOfferings(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Offering>(false).Any();
		}

		/// <summary>
		/// Same existence test for Quotation, deciding the move from Step5CreateQuotation.
		/// </summary>
		private bool HasQuotations(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Quotation>(false).Any();
		}

		/// <summary>
		/// Same existence test for Invoice, deciding the move from Step6CreateInvoice.
		/// </summary>
		private bool HasInvoices(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Invoice>(false).Any();
		}

		private bool HasUserAccount(IObjectSpace objectSpace)
		{
			var licenseInfo = GetLicenseInfo();
			// Uses the cached license rather than the database; a missing license, user info or
			// email all count as no account.
			return licenseInfo?.UserInfo?.Email != null;
		}

		/// <summary>
		/// Same existence test for Expense, deciding the move from Step8CreateExpense.
		/// </summary>
		private bool HasExpense(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Expense>(false).Any();
		}

		private bool HasExecutedFirstTurboTask(IObjectSpace objectSpace)
		{
			// Read from user config, not from stored data, so the flag must be saved elsewhere
			// once a TurboTask runs.
			return _userConfigService.LoadBool(UserConfigKey.TurboTaskExecuted, false);
		}


		/// <summary>
		/// Resolves ILicensingService from Dependencies on each call instead of taking it through
		/// the constructor like the config service.
		/// </summary>
		private LicenseInfo GetLicenseInfo()
		{
			return Dependencies.Get<ILicensingService>().GetLicenseInfoCached();
		}

		/// <summary>
		/// Same existence test for Relation, deciding the move from Step4CreateRelation.
		/// </summary>
		private bool HasRelation(IObjectSpace objectSpace)
		{
			return objectSpace.GetObjectsQuery<Relation>(false).Any();
		}
	}
}
