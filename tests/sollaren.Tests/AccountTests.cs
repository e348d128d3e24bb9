using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ElectronNET.API;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class AccountTests(AppFixture fixture)
{
    internal static async Task<T> WaitFor<T>(Func<T?> probe) where T : class
    {
        for (var i = 0; i < 200; i++)
        {
            if (probe() is { } result)
                return result;
            await Task.Delay(50);
        }
        throw new TimeoutException();
    }

    internal static View Open(XafApplication application, string viewId)
    {
        application.MainWindow.SetView(application.CreateView(viewId), false);
        return application.MainWindow.View;
    }

    internal static void Do(XafApplication application, string actionId) =>
        ((SimpleAction)application.MainWindow.Actions.Single(a => a.Id == actionId)).DoExecute();

    /// <summary>Closes the newest host window, as the user would, and returns the next message.</summary>
    internal static async Task<string> CloseSignInWindow(XafApplication application, int messagesBefore)
    {
        (await WaitFor(() => Electron.WindowManager.BrowserWindows.LastOrDefault())).Close();
        return (await WaitFor(() => application.ShowViewStrategy.Messages.Skip(messagesBefore).FirstOrDefault())).Message;
    }

    [Fact]
    public async Task The_account_screen_of_an_unregistered_user_offers_sign_in_and_a_closed_window_ends_in_the_login_error()
    {
        var application = fixture.Application;
        var registration = (UserRegistration)((DetailView)Open(application, "UserRegistration_DetailView")).CurrentObject;
        Assert.Equal("Niet geregistreerd", registration.LicenseStatusText);
        var actions = application.MainWindow.Actions.Where(a => a.Available).Select(a => a.Id).ToList();
        Assert.Contains("ur_login_user", actions);
        Assert.DoesNotContain("ur_subscribe", actions);
        Assert.DoesNotContain("ur_add_ai_credits", actions);

        var before = application.ShowViewStrategy.Messages.Length;
        Do(application, "ur_login_user");

        Assert.Equal("Er ging iets mis met inloggen", await CloseSignInWindow(application, before));
    }

    [Fact]
    public async Task Closing_the_window_of_the_register_prompt_ends_in_the_login_error()
    {
        var application = fixture.Application;
        var before = application.ShowViewStrategy.Messages.Length;
        application.ServiceProvider.GetRequiredService<ILicensingService>().ShowAskRegisterNotification(application);

        application.ShowViewStrategy.Messages[before].OkDelegate();

        Assert.Equal("Er ging iets mis met inloggen", await CloseSignInWindow(application, before + 1));
    }
}
