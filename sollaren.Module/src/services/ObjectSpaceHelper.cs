/*
 * Opens a new object space for type T from the module's static application.
 */
using DevExpress.ExpressApp;
using sollaren;

namespace sollaren.Module.services
{
    public class ObjectSpaceHelper
    {

        public IObjectSpace CreateObjectSpace<T>() where T : class
        {
            return sollarenModule.Application.CreateObjectSpace(typeof(T));
        }
    }
}
