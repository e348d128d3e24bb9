/*
 * Detects the system clock being set back by keeping, in encrypted user config, a checkpoint of
 * the last seen time and a sticky flag. IsManipulated first honours a stored flag, then compares
 * the clock with the checkpoint and either sets the flag or moves the checkpoint to now.
 * TrackManipulation runs the same check and drops the result.
 */
namespace sollaren.Module.services;

using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

public class DateTimeManipulationChecker
{
    private readonly IUserConfigEncryptedService _userConfigEncryptedService;
    
    // Tolerance for natural clock drift
    private readonly TimeSpan AcceptedClockSkew = TimeSpan.FromHours(4);

    public DateTimeManipulationChecker(IUserConfigEncryptedService userConfigEncryptedService)
    {
        _userConfigEncryptedService = userConfigEncryptedService;
    }

    public bool IsManipulated()
    {
        // Once the flag is stored, every later call returns true without reading the clock or
        // moving the checkpoint.
        if (LoadIsDateTimeManipulated())
        {
            return true;
        }

        if (CheckDateTimeManipulated())
        {
            StoreDateTimeManipulated();
            return true;
        }

        StoreCurrentDateTime();
        return false;
    }

    public void TrackManipulation()
    {
        this.IsManipulated();
    }

    private bool CheckDateTimeManipulated()
    {
        // With the 4-hour skew, a checkpoint of 10:00 flags a clock of 05:59 (09:59 < 10:00) but
        // not 06:00.
        var now = DateTimeService.Now();
        var last = LastStoredDateTime();

        // Only treat as manipulation if the current system time is clearly before the last known checkpoint.
        // This avoids false positives from normal clock drift and time zone differences.
        return now.Add(AcceptedClockSkew) < last;
    }

    private DateTimeOffset LastStoredDateTime()
    {
        // With nothing stored the default is DateTimeOffset.MinValue, so the first run never
        // counts as manipulated; ToString and Parse both use the current culture.
        return DateTimeOffset.Parse(_userConfigEncryptedService.Load(UserConfigEncryptedKey.LastSystemDateTimeUtc, DateTimeOffset.MinValue.ToString()));
    }

    private void StoreCurrentDateTime()
    {
        _userConfigEncryptedService.Save(UserConfigEncryptedKey.LastSystemDateTimeUtc, DateTimeService.Now().ToString());
    }

    private bool LoadIsDateTimeManipulated()
    {
        return _userConfigEncryptedService.Load(UserConfigEncryptedKey.SystemDateTimeManipulated, "0") == "1";
    }

    private void StoreDateTimeManipulated()
    {
        _userConfigEncryptedService.Save(UserConfigEncryptedKey.SystemDateTimeManipulated, "1");
    }
}
