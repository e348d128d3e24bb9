/*
 * Describes one file to attach when mailing a document, as an in-memory object that holds a
 * display name and the file content object.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;

namespace sollaren.Module.BusinessObjects
{
    /// <summary>
    /// Class to be used when mailing a document
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    [FileAttachment("File")]
    public class DocumentMailFile : NonPersistentLiteObject
    {
        private string name;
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
        /// <summary>
        /// The class's FileAttachment attribute names this property as the one that holds the
        /// attached file data.
        /// </summary>
        private NonPersistentFileData file;
        public NonPersistentFileData File
        {
            get
            {
                return file;
            }
            set
            {
                SetPropertyValue(ref file, value);
            }
        }

    }
}
