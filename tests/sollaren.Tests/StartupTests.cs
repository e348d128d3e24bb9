/*
 * Runs the startup workflow once and checks what a new, unregistered user meets. Accepting the
 * terms popup stores "1" in the user configuration. The startup assistant is the start view, no
 * visible navigation item leads to the debug screen, and a message asks the user to register.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Blazor.Server;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class StartupTests(AppFixture fixture)
{
    [Fact]
    public async Task The_start_shows_the_terms_then_the_assistant_and_asks_an_unregistered_user_to_register()
    {
        var application = fixture.Application;
        await application.ServiceProvider.GetRequiredService<StartupWorkflowService>().RunAsync(application);

        var terms = application.ShowViewStrategy.CurrentPopup;
        Assert.IsType<TermsAndConditions>(terms.View.CurrentObject);
        Assert.True(terms.Accept());
        // Loads with "0" as the default, so a missing key fails this check.
        Assert.Equal("1", application.ServiceProvider.GetRequiredService<IUserConfigService>().Load(UserConfigKey.TermsAndConditionsAccepted, "0"));
        var navigation = ((IModelApplicationNavigationItems)application.Model).NavigationItems;
        Assert.Equal("StartupAssistant_DetailView", navigation.StartupNavigationItem.View.Id);
        Assert.DoesNotContain(navigation.AllItems, item => item.View?.Id == "DebugDetail_DetailView" && item.Visible);
        Assert.Contains(application.ShowViewStrategy.Messages, message => message.Message.Contains("Registreer je gratis"));
    }
}
