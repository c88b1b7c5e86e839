/*
 * A plain stand-in for the Visio host, not Visio. It keeps the documents that are open, with the
 * flags they were opened with, and raises the three application events the add-in listens to: a
 * drawing the user opens raises DocumentOpened, a new drawing DocumentCreated, and closing a
 * document BeforeDocumentClose; closing a closed document throws, as a released COM object would.
 * OpenEx raises no event. The example and the tests compile it with src/, since the add-in's
 * interop types can't be implemented from another assembly.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Visio;

namespace VisioStandIn
{
    public class VisioApplication : Application, Documents
    {
        public readonly List<VisioDocument> Open = new List<VisioDocument>();

        public VisioApplication(string stencilPaths)
        {
            StencilPaths = stencilPaths;
        }

        public string StencilPaths { get; private set; }
        public Documents Documents { get { return this; } }
        public event EApplication_DocumentCreatedEventHandler DocumentCreated;
        public event EApplication_DocumentOpenedEventHandler DocumentOpened;
        public event EApplication_BeforeDocumentCloseEventHandler BeforeDocumentClose;

        public Document OpenEx(string FileName, short Flags)
        {
            var doc = new VisioDocument(this, FileName, Flags);
            Open.Add(doc);
            return doc;
        }

        public VisioDocument OpenDrawing(string fileName)
        {
            var doc = (VisioDocument)OpenEx(fileName, 0);
            if (DocumentOpened != null) DocumentOpened(doc);
            return doc;
        }

        public VisioDocument NewDrawing(string name)
        {
            var doc = (VisioDocument)OpenEx(name, 0);
            if (DocumentCreated != null) DocumentCreated(doc);
            return doc;
        }

        internal void Close(VisioDocument doc)
        {
            if (BeforeDocumentClose != null) BeforeDocumentClose(doc);
            Open.Remove(doc);
        }
    }

    public class VisioDocument : Document
    {
        readonly VisioApplication app;
        bool closed;
        public readonly string Name;
        public readonly short Flags;

        public VisioDocument(VisioApplication app, string name, short flags)
        {
            this.app = app;
            Name = name;
            Flags = flags;
        }

        public void Close()
        {
            if (closed) throw new COMException("The document is closed: " + Name);
            closed = true;
            app.Close(this);
        }
    }
}
