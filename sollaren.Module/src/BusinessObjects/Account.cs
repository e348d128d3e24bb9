/*
 * Persistent account record listed under the Default navigation group. When a new one is created,
 * it stamps its creation time and logs the creation to the analytics service.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.Persistent.Validation;
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class Account : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        Created = DateTimeService.NowDt();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<Account>();
    }
    public virtual DateTime Created { get; set; }
    public virtual string AccountNumber { get; set; } = string.Empty;
    public virtual string Name { get; set; } = string.Empty;
    /// <summary>
    /// MaxLength with no length maps the note to the largest text column the database allows, not a
    /// bounded one.
    /// </summary>
    [MaxLength]
    public virtual string Note { get; set; } = string.Empty;
}
