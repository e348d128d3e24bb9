/*
 * Drives the shared application through the account screen of an unregistered user. The first test
 * checks the licence status text and that sign-in is the only one of the three account actions
 * offered, then signs in. The second raises the register prompt and accepts it. Both close the
 * sign-in window and expect the login error, passing the message count taken before acting.
 */
using DevExpress.ExpressApp;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class AccountTests(AppFixture fixture)
{
    [Fact]
    public async Task The_account_screen_of_an_unregistered_user_offers_sign_in_and_a_closed_window_ends_in_the_login_error()
    {
        var application = fixture.Application;
        var registration = (UserRegistration)((DetailView)Ui.Open(application, "UserRegistration_DetailView")).CurrentObject;
        Assert.Equal("Niet geregistreerd", registration.LicenseStatusText);
        var actions = application.MainWindow.Actions.Where(a => a.Available).Select(a => a.Id).ToList();
        Assert.Contains("ur_login_user", actions);
        Assert.DoesNotContain("ur_subscribe", actions);
        Assert.DoesNotContain("ur_add_ai_credits", actions);

        var before = application.ShowViewStrategy.Messages.Length;
        Ui.Do(application, "ur_login_user");

        Assert.Equal("Er ging iets mis met inloggen", await Ui.CloseSignInWindow(application, before));
    }

    [Fact]
    public async Task Closing_the_window_of_the_register_prompt_ends_in_the_login_error()
    {
        var application = fixture.Application;
        var before = application.ShowViewStrategy.Messages.Length;
        application.ServiceProvider.GetRequiredService<ILicensingService>().ShowAskRegisterNotification(application);

        // The prompt is accepted first, so the sign-in messages begin one past it, at before + 1.
        application.ShowViewStrategy.Messages[before].OkDelegate();

        Assert.Equal("Er ging iets mis met inloggen", await Ui.CloseSignInWindow(application, before + 1));
    }
}
