/*
 * Stores one file attached to an expense as a database entity that links a name and stored file
 * data to its parent Expense. Clone fills a new instance when an expense is copied.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    /// <summary>
    /// ExpenseFile as a file storage of Expense
    /// </summary>
    public class ExpenseFile : BaseObject
    {
        public override void OnCreated()
        {
            base.OnCreated();

            // Analytics
            Dependencies.Get<IAnalyticsService>().LogCreateObject<ExpenseFile>();
        }

        public virtual string Name { get; set; }
        public virtual FileData File { get; set; }
        public virtual Expense Expense { get; set; }

        /// <summary>
        /// Copies the name and the reference to the same FileData, so no file content is
        /// duplicated, and points the copy at destParent.
        /// </summary>
        public void Clone(Expense destParent, ExpenseFile dest)
        {
            dest.Name = this.Name;
            dest.File = this.File;
            dest.Expense = destParent;
        }
    }
}
