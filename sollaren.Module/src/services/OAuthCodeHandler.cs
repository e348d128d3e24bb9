using sollaren.Blazor.Server.services.authentication.oauth;

namespace sollaren.Module.services;

/// <summary>
/// Runs one browser login at a time. It listens on a random localhost port and returns the redirect
/// data, or IsSuccess=false on timeout or when the window is closed.
/// </summary>
public class OAuthCodeHandler
{
    private readonly ILoginRegisterDialogService _loginRegisterDialogService;
    private readonly OAuthRedirectHttpListener _httpListener;
    
    private bool _isRunning;
    private int _httpPort;
    private PKCEChallenge _pkceChallenge;
    private TaskCompletionSource<OAuthRedirectResponse> _loginRegisterCompletionSource;
    private PKCEHelper _pkceHelper;

    public OAuthCodeHandler(ILoginRegisterDialogService loginRegisterDialogService, OAuthRedirectHttpListener httpListener, PKCEHelper pkceHelper)
    {
        _loginRegisterDialogService = loginRegisterDialogService;
        _httpListener = httpListener;
        _pkceHelper = pkceHelper;
    }

    public async Task<OAuthRedirectResponse> LoginRegisterAsync(TimeSpan timeout)
    {
        if (_isRunning) throw new InvalidOperationException("Already running");
        
        var result = new OAuthRedirectResponse()
        {
            IsSuccess = false
        };
        try
        {
            // start registration flow
            _isRunning = true;
            _httpPort = GetRandomHttpPort();
            _pkceChallenge = CreatePKCEChallenge();
            _loginRegisterCompletionSource = new TaskCompletionSource<OAuthRedirectResponse>();

            // The listener has to be running before the browser opens, or an immediate redirect
            // could be missed.
            StartHttpListenerOAuthResult();
            ShowBrowserLoginWindow(); // open a login window or login url over browser

            // Ends when the redirect arrives, the user closes the window, or the timeout expires,
            // whichever comes first.
            result = await WaitForLoginRegisterFinishedAsync(timeout);
        }
        finally
        {
            // stop registration flow. Order does matter!
            StopListenerOAuthResult();
            
            // close login window, after listener to avoid double response handle 
            CloseBrowserLoginWindow();
            
            // cleanup state
            _isRunning = false;
            _httpPort = 0;
            _pkceChallenge = null;
            _loginRegisterCompletionSource = null;
        }

        return result;
    }

    private void OnOAuthResponse(OAuthRedirectResponse response)
    {
        // insert runtime data
        response.RedirectUrl = GetRedirectUrl();
        response.PKCEChallenge = _pkceChallenge;

        // SetResult throws if a timeout or a window close already completed the source.
        _loginRegisterCompletionSource.SetResult(response);
    }

    private async Task<OAuthRedirectResponse> WaitForLoginRegisterFinishedAsync(TimeSpan timeout)
    {
        // Create a task that completes after the desired timeout
        var timeoutTask = Task.Delay(timeout);

        // Wait for either the completionSource task or the timeout task to complete
        if (await Task.WhenAny(_loginRegisterCompletionSource.Task, timeoutTask) == timeoutTask)
        {
            // The timeout task completed first, handle the timeout scenario
            _loginRegisterCompletionSource.TrySetResult(new OAuthRedirectResponse()
            {
                IsSuccess = false
            });
        }

        return await _loginRegisterCompletionSource.Task;
    }

    private void ShowBrowserLoginWindow()
    {
        var urlData = BuildAuthorizationUri();
        _loginRegisterDialogService.ShowDialogAsync(urlData.RegistrationUrl, OnBrowserWindowClosedByUser);
    }

    private void CloseBrowserLoginWindow()
    {
        _loginRegisterDialogService.CloseDialog();
    }

    private void OnBrowserWindowClosedByUser()
    {
        // if window is closed by user, send sad response back
        _loginRegisterCompletionSource.TrySetResult(new OAuthRedirectResponse()
        {
            IsSuccess = false
        });
    }

    private void StartHttpListenerOAuthResult()
    {
        _httpListener.SetResponseListener(OnOAuthResponse);
        // A listener that is already running keeps its old port while the redirect URL uses the
        // new one.
        if (!_httpListener.IsListening())
        {
            _httpListener.StartListening(_httpPort);
        }
    }

    private void StopListenerOAuthResult()
    {
        if (_httpListener.IsListening())
        {
            _httpListener.StopListening();
        }
    }

    // Get a random port in case 2 client apps are running for the first time,
    // so both apps don't break because the port is in use.
    // - General OAuth handling by desktop apps https://datatracker.ietf.org/doc/html/rfc8252#section-8.3
    // - do dynamically assign a port because the client app first opens a webserver and then sends an URL to the OAuth server
    // - if the client app would send an literal(clear) port or hardcoded port the OAuth server, a hack could be to force redirect to a specific URL (not localhost)
    //   Related security concern: https://datatracker.ietf.org/doc/html/rfc8252#section-8.3
    // The client app chooses a port between 10000 and 30000, which will be used for a web server.
    //   Ports range before 1024 are restricted for security  reasons, and ports after 49152 are dynamic and could be reserved/occupied
    //   Range References:
    //   - https://datatracker.ietf.org/doc/html/rfc6335#section-5.2.1
    //   - Dynamic Ports Range: Defined by IANA as the range for dynamic or ephemeral ports. These are typically used by client programs during communication. (49152–65535)
    //   - https://www.iana.org/assignments/service-names-port-numbers/service-names-port-numbers.xhtml?
    private int GetRandomHttpPort()
    {
        var random = new Random();
        // The upper bound is exclusive, so the port falls between 10000 and 29999.
        return random.Next(10000, 30000);
    }

    private OAuthRegistrationData BuildAuthorizationUri()
    {
        var parameters = new Dictionary<string, string>
        {
            { "client_id", AppStaticConfiguration.OAuthClientId },
            { "response_type", "code" },
            { "redirect_uri", GetRedirectUrl() },
            { "scope", AppStaticConfiguration.OAuthScope },
            { "code_challenge", _pkceChallenge.CodeChallenge },
            { "code_challenge_method", "S256" },
            { "locale", AppStaticConfiguration.EnforceLanguage }
        };

        // Values are not URL-encoded, so they must not contain & or = or spaces.
        var queryString = string.Join("&", parameters.Select(x => x.Key + "=" + x.Value));

        return new OAuthRegistrationData()
        {
            RegistrationUrl = $"{AppStaticConfiguration.OAuthEndpoint}/authorize?{queryString}",
            CodeVerifier = _pkceChallenge.CodeVerifier
        };
    }

    private string GetRedirectUrl()
    {
        // Must match the listener port exactly, since the token exchange sends this same value.
        return $"http://localhost:{_httpPort}";
    }

    private PKCEChallenge CreatePKCEChallenge()
    {
        var codeVerifier = _pkceHelper.GenerateCodeVerifier();
        var codeChallenge = _pkceHelper.GenerateCodeChallenge(codeVerifier);
        return new PKCEChallenge()
        {
            CodeVerifier = codeVerifier,
            CodeChallenge = codeChallenge
        };
    }
}
