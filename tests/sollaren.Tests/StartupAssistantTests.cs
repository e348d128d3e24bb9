/*
 * Walks the startup assistant. Each test stores a step in the user configuration, opens the
 * assistant view on the main window, runs its go, skip and previous actions, and checks the step
 * heading at the start of the rendered HTML. The first test shows that finishing the company step
 * in the settings view moves the assistant on to the bank account step.
 */
using DevExpress.ExpressApp;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class StartupAssistantTests(AppFixture fixture)
{
    /// <summary>
    /// Casts whatever the main window shows, so this throws if a view other than the assistant's is
    /// open there.
    /// </summary>
    private string Html() => ((StartupAssistant)((DetailView)fixture.Application.MainWindow.View).CurrentObject).Html;

    private void Open(StartupAssistantStep step)
    {
        // The step is saved before the view opens, so the assistant opens at that step.
        fixture.Application.ServiceProvider.GetRequiredService<IUserConfigService>().Save(UserConfigKey.StartupAssistantStep, (int)step);
        Ui.Open(fixture.Application, "StartupAssistant_DetailView");
    }

    [Fact]
    public void The_assistant_advances_once_the_company_name_is_set()
    {
        var application = fixture.Application;
        using (var objectSpace = application.CreateObjectSpace(typeof(Settings)))
        {
            // Empties the company name first, so the test itself completes step 1 when it sets the
            // name below.
            objectSpace.GetObjects<Settings>().Single().CompanyName1 = "";
            objectSpace.CommitChanges();
        }
        Open(StartupAssistantStep.Step1AddCompanyInfo);
        Assert.StartsWith("<h4>Voer je bedrijfsgegevens in</h4>", Html());

        Ui.Do(application, "dorvovik_assist_go");
        var settingsView = application.MainWindow.View;
        ((Settings)((DetailView)settingsView).CurrentObject).CompanyName1 = "Mijn Bedrijf";
        settingsView.ObjectSpace.CommitChanges();
        settingsView.Close();

        Assert.StartsWith("<h4>Voeg je zakelijke bankrekening toe</h4>", Html());
    }

    [Fact]
    public void Go_skip_and_previous_move_through_the_last_steps()
    {
        var application = fixture.Application;
        Open(StartupAssistantStep.Step9AiCommand);
        Assert.StartsWith("<h4>Snel je ding doen!? Start je eerste TurboTaak</h4>", Html());
        Ui.Do(application, "dorvovik_assist_go");
        Assert.Equal("AiUserCommand_DetailView", application.MainWindow.View.Id);
        application.MainWindow.View.Close();

        Ui.Do(application, "dorvovik_assist_skip");
        Assert.StartsWith("<h4>Importeer je oude data van DorvoVik</h4>", Html());
        Ui.Do(application, "dorvovik_assist_skip");
        Assert.StartsWith("<h4>Klaar!</h4>", Html());

        Open(StartupAssistantStep.Finished);
        Ui.Do(application, "dorvovik_assist_prev");
        Assert.StartsWith("<h4>Importeer je oude data van DorvoVik</h4>", Html());
    }
}
