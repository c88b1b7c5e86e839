/*
 * Plays the host's part for the add-in on the Visio stand-in in stubs/: connects the add-in, opens
 * or creates each named drawing, closes them in order and shuts down, printing after each step the
 * documents the stand-in holds open.
 * Usage: Example STENCIL_FOLDER DRAWING...
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Extensibility;
using VisioStandIn;

class Program
{
    static void Main(string[] args)
    {
        var app = new VisioApplication(args[0]);
        IDTExtensibility2 addIn = new VisioStartUp2003.Connect();
        Array custom = new object[0];
        addIn.OnConnection(app, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
        addIn.OnStartupComplete(ref custom);
        Print(app, "started");
        var drawings = new List<VisioDocument>();
        foreach (var name in args.Skip(1))
        {
            bool exists = File.Exists(name);
            drawings.Add(exists ? app.OpenDrawing(name) : app.NewDrawing(name));
            Print(app, (exists ? "opened " : "created ") + name);
        }
        foreach (var drawing in drawings)
        {
            drawing.Close();
            Print(app, "closed " + drawing.Name);
        }
        addIn.OnBeginShutdown(ref custom);
        addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        Print(app, "shut down");
    }

    static void Print(VisioApplication app, string step)
    {
        Console.WriteLine(step + ": " + string.Join(", ", app.Open.Select(doc => doc.Name + " (flags " + doc.Flags + ")")));
    }
}
