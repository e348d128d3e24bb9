namespace sollaren.Module.services;

public class ValidationResult
{
    public bool Success { get; set; }
    public string Message { get; set; }
    public int ResultCode { get; set; }

    /// <summary>
    /// Success always carries result code 1.
    /// </summary>
    public static ValidationResult Ok()
    {
        return new ValidationResult { Success = true, ResultCode = 1 };
    }

    /// <summary>
    /// Callers pass a negative failure code, such as -1 from SettingsValidator.
    /// </summary>
    public static ValidationResult Fail(int resultCode, string message)
    {
        return new ValidationResult { Success = false, ResultCode = resultCode, Message = message };
    }
}
