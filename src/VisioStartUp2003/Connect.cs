/*
 * Opens a startup stencil when the host reports a drawing being opened or created, and closes it
 * again when any document is about to close. Both open events feed the same method, which builds a
 * path from the application's stencil paths and opens the file docked, read-write and hidden. The
 * docOpen flag and the vsoDoc reference are shared between the open and close handlers.
 */
using Extensibility;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Visio;

namespace VisioStartUp2003
{
    /// <summary>The object for implementing an Add-in.</summary>
    [Guid("FD8D7A3B-B7A6-4A1E-87FC-CCB897579EEF"), ProgId("VisioStartUp2003.Connect")]
    public partial class Connect : IDTExtensibility2
    {
        object applicationObject;
        object addInInstance;

        /// <summary>
        /// Host application object used to read StencilPaths and to reach its Documents collection
        /// when opening the stencil.
        /// </summary>
        Microsoft.Office.Interop.Visio.Application vsoApp;
        /// <summary>
        /// The opened stencil document; it is null until VisioStartUp succeeds and again once the
        /// close handler has closed it, which the close handler checks.
        /// </summary>
        Microsoft.Office.Interop.Visio.Document vsoDoc;

        /// <summary>
        /// Cleared only when the close handler closes the stencil, so the stencil is open at most
        /// once at a time.
        /// </summary>
        bool docOpen;

        /// <summary>Implements the constructor for the Add-in object.</summary>
        public Connect()
        {
        }

        /// <summary>
        /// Doc is not examined, so closing any drawing closes the stencil.
        /// </summary>
        private void Application_BeforeDocumentClose(Microsoft.Office.Interop.Visio.Document Doc)
        {
            if (vsoDoc != null)
            {
                // Cleared before Close, since closing the stencil raises this event again.
                Microsoft.Office.Interop.Visio.Document stencil = vsoDoc;
                vsoDoc = null;
                docOpen = false;
                stencil.Close();
            }
        }

        /// <summary>
        /// Opening and creating a drawing share the same startup path, so either one can open the
        /// stencil first.
        /// </summary>
        private void Application_DocumentOpened(Microsoft.Office.Interop.Visio.Document Doc)
        {
            VisioStartUp();
        }

        private void Application_DocumentCreated(Microsoft.Office.Interop.Visio.Document Doc)
        {
            VisioStartUp();
        }

        private void VisioStartUp()
        {
            // With a StencilPaths value of C:\Stencils, the file checked is
            // C:\Stencils\VisioStartUp.vss.
            string file = vsoApp.StencilPaths + @"\VisioStartUp.vss";
            // If the file is missing nothing is opened and the flag stays false, so a later
            // open or create event tries again.
            if (System.IO.File.Exists(file) && ! docOpen)
            {
                // The flags are distinct bits, so adding them combines them as a bitwise OR
                // would; the sum is cast to short for OpenEx.
                vsoDoc = vsoApp.Documents.OpenEx(file,
                    (short)VisOpenSaveArgs.visOpenDocked +
                    (short)VisOpenSaveArgs.visOpenRW +
                    (short)VisOpenSaveArgs.visOpenHidden);
                // Set only after OpenEx returns, so an open that throws leaves the flag false
                // and allows another attempt.
                docOpen = true;
            }
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

    }
}
