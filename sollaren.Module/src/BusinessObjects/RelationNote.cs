/*
 * Dated free-text note attached to a relation. Its creation is logged, and its date is taken when
 * the object is constructed.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class RelationNote : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<RelationNote>();
    }

    public virtual Relation Relation { get; set; }

    public virtual DateTime Created { get; set; } = DateTimeService.NowDt();

    /// <summary>
    /// MaxLength without a length asks for the largest column size the database allows, so notes
    /// are not cut at a fixed limit.
    /// </summary>
    [MaxLength]
    public virtual string Note { get; set; } = string.Empty;
}
