/*
 * The half of Connect that the host calls first: it keeps the objects it is handed and joins the
 * three open and close handlers to the application's events.
 */
using Microsoft.Office.Interop.Visio;

namespace VisioStartUp2003
{
    public partial class Connect
    {
        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;
            vsoApp = (Microsoft.Office.Interop.Visio.Application)application;
            vsoApp.DocumentOpened += new EApplication_DocumentOpenedEventHandler(Application_DocumentOpened);
            vsoApp.DocumentCreated += new EApplication_DocumentCreatedEventHandler(Application_DocumentCreated);
            vsoApp.BeforeDocumentClose += new EApplication_BeforeDocumentCloseEventHandler(Application_BeforeDocumentClose);
        }
    }
}
