/*
 * Holds the editable data for sending a document by mail: a sender name and address that the user
 * cannot edit, a subject, a multi-line body, a list of attached files and a list of recipients.
 * Both classes derive from a DevExpress non-persistent base, so they live only in memory. Every
 * scalar setter goes through SetPropertyValue, so editors bound to these objects see each change.
 * The Files and To lists are created on first read and have no setter, so callers fill the same
 * instance that the view is bound to.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using sollaren.Module.services;
using DevExpress.Persistent.Base;

namespace sollaren.Module.BusinessObjects
{
    /// <summary>
    /// One recipient row. Type, Name and Email are plain values with change notification and no
    /// checks, so an empty or malformed Email is accepted here.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class DocumentMailAddress : NonPersistentLiteObject
    {
        MailAddressTypeEnum type;
        public MailAddressTypeEnum Type
        {
            get
            {
                return type;
            }
            set
            {
                SetPropertyValue(ref type, value);
            }
        }
        string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                SetPropertyValue(ref name, value);
            }
        }
        string email;
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                SetPropertyValue(ref email, value);
            }
        }
    }


    [DomainComponent]
    public class DocumentMailData : NonPersistentLiteObject
    {

        string fromName;
        /// <summary>
        /// An Appearance rule with no criteria always applies, so FromName and FromEmail are shown
        /// but cannot be edited and must be filled in code.
        /// </summary>
        [Appearance("FromNameDisabled", Enabled = false)]
        public string FromName
        {
            get
            {
                return fromName;
            }
            set
            {
                SetPropertyValue(ref fromName, value);
            }
        }
        string fromEmail;
        [Appearance("FromEmailDisabled", Enabled = false)]
        public string FromEmail
        {
            get
            {
                return fromEmail;
            }
            set
            {
                SetPropertyValue(ref fromEmail, value);
            }
        }
        string subject;
        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                SetPropertyValue(ref subject, value);
            }
        }
        string body;
        /// <summary>
        /// RowCount 5 gives the body a five-line editor, and MaxLength with no length leaves the
        /// text unbounded.
        /// </summary>
        [ModelDefault("RowCount", "5")]
        [MaxLength()]
        public string Body
        {
            get
            {
                return body;
            }
            set
            {
                SetPropertyValue(ref body, value);
            }
        }

        private BindingList<DocumentMailFile> _files;
        public BindingList<DocumentMailFile> Files
        {
            get
            {
                // The first read creates an empty list, so Files and To never return null, even on
                // a fresh object.
                if (_files == null)
                {
                    _files = new BindingList<DocumentMailFile>();
                }
                return _files;
            }
        }
        private BindingList<DocumentMailAddress> _to;
        public BindingList<DocumentMailAddress> To
        {
            get
            {
                if (_to == null)
                {
                    _to = new BindingList<DocumentMailAddress>();
                }
                return _to;
            }
        }
    }
}
