/*
 * Shows the newsletter popup and returns a task that completes when the user subscribes, declines
 * or closes it. The asking date is saved before the popup opens, so it is stored whatever the
 * answer and even if the program stops while the popup is up. Subscribing calls AllowNewsLetter on
 * the user client and completes the task afterwards, also when that call throws.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Blazor.Server;

/// <summary>
/// Asks a registered user to subscribe to the newsletter, and notes when that was asked.
/// </summary>
public class AskNewsletterDialogService
{
    private readonly IUserClient _userClient;
    private readonly IUserConfigService _userConfigService;
    private readonly PopupDialogService<PopupDialog> _popupDialogService;

    public AskNewsletterDialogService(IUserClient userClient, IUserConfigService userConfigService, PopupDialogService<PopupDialog> popupDialogService)
    {
        _userClient = userClient;
        _userConfigService = userConfigService;
        _popupDialogService = popupDialogService;
    }

    public Task ShowDialogAsync(XafApplication application)
    {
        // One task serves all three exits; TrySetResult is used, so a second exit after the first
        // finds the task already complete and does nothing instead of throwing.
        var taskCompletionSource = new TaskCompletionSource();
        _userConfigService.Save(UserConfigKey.LastAskNewsLetterDate, DateTimeService.Now());

        var config = new DetailDialogConfig<PopupDialog>();
        config.Application = application;
        config.Entity = new PopupDialog { Title = "Nieuwsbrief", Body = "Wil je op de hoogte blijven van nieuwe functies en tips? Meld je aan voor de nieuwsbrief." };
        config.OkCaption = "Aanmelden";
        config.OkAction = async () =>
                          {
                              try
                              {
                                  await _userClient.AllowNewsLetter(true, false);
                              }
                              finally
                              {
                                  // In finally, so the caller's await ends even when
                                  // AllowNewsLetter fails; the failure itself still leaves
                                  // OkAction.
                                  taskCompletionSource.TrySetResult();
                              }
                          };
        config.CancelCaption = "Nee, bedankt";
        // Declining and closing only complete the task; nothing is sent to the user client.
        config.CancelAction = () => taskCompletionSource.TrySetResult();
        config.CloseAction = () => taskCompletionSource.TrySetResult();

        _popupDialogService.ShowEditDetailDialog(config);
        return taskCompletionSource.Task;
    }
}
