/*
 * Empty non-persistent domain component with no members of its own beyond those inherited from
 * NonPersistentBaseObject.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class ExcelReportsDetail : NonPersistentBaseObject
    {
    }
}
