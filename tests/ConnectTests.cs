using System;
using System.IO;
using System.Linq;
using Extensibility;
using VisioStandIn;
using Xunit;

public class ConnectTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty folder.
    /// </summary>
    readonly string stencils = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    readonly VisioApplication app;

    public ConnectTests()
    {
        app = new VisioApplication(stencils);
    }

    public void Dispose()
    {
        Directory.Delete(stencils, true);
    }

    string Stencil { get { return stencils + @"\VisioStartUp.vss"; } }

    void AddStencil()
    {
        // Only the file's existence matters here, so it is left empty.
        File.WriteAllText(Path.Combine(stencils, "VisioStartUp.vss"), "");
    }

    IDTExtensibility2 Connect(IDTExtensibility2 addIn)
    {
        Array custom = new object[0];
        addIn.OnConnection(app, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
        return addIn;
    }

    string[] OpenNames()
    {
        return app.Open.Select(doc => doc.Name + " " + doc.Flags).ToArray();
    }

    [Fact]
    public void HostCreatesAddInByProgIdAndNotifiesIt()
    {
        AddStencil();
        // Creates the add-in through COM by its ProgId, as a host would, so the class must be
        // registered.
        var addIn = Connect((IDTExtensibility2)Microsoft.VisualBasic.Interaction.CreateObject("VisioStartUp2003.Connect"));
        Array custom = new object[0];
        addIn.OnStartupComplete(ref custom);
        addIn.OnAddInsUpdate(ref custom);
        app.OpenDrawing("Drawing1.vsd");
        addIn.OnBeginShutdown(ref custom);
        addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        Assert.Equal(new[] { "Drawing1.vsd 0", Stencil + " 100" }, OpenNames());
    }

    [Fact]
    public void NewDrawingOpensStencil()
    {
        AddStencil();
        Connect(new VisioStartUp2003.Connect());
        app.NewDrawing("Drawing1");
        Assert.Equal(new[] { "Drawing1 0", Stencil + " 100" }, OpenNames());
    }

    [Fact]
    public void ClosingAnyDocumentClosesStencil()
    {
        AddStencil();
        Connect(new VisioStartUp2003.Connect());
        app.OpenDrawing("Drawing1.vsd");
        // Closing Drawing2 also removes the stencil; the second cycle shows that it reopens and
        // closes again.
        app.NewDrawing("Drawing2").Close();
        Assert.Equal(new[] { "Drawing1.vsd 0" }, OpenNames());
        app.NewDrawing("Drawing3").Close();
        Assert.Equal(new[] { "Drawing1.vsd 0" }, OpenNames());
        app.NewDrawing("Drawing4");
        Assert.Equal(new[] { "Drawing1.vsd 0", "Drawing4 0", Stencil + " 100" }, OpenNames());
    }

    [Fact]
    public void StencilOpensOnceOnly()
    {
        AddStencil();
        Connect(new VisioStartUp2003.Connect());
        app.NewDrawing("Drawing1");
        app.OpenDrawing("Drawing2.vsd");
        Assert.Equal(new[] { "Drawing1 0", Stencil + " 100", "Drawing2.vsd 0" }, OpenNames());
    }

    [Fact]
    public void MissingStencilOpensNothingUntilTheFileExists()
    {
        Connect(new VisioStartUp2003.Connect());
        app.OpenDrawing("Drawing1.vsd");
        Assert.Equal(new[] { "Drawing1.vsd 0" }, OpenNames());
        // The file appears only after connecting, so the stencil must be looked for at each event.
        AddStencil();
        app.NewDrawing("Drawing2");
        Assert.Equal(new[] { "Drawing1.vsd 0", "Drawing2 0", Stencil + " 100" }, OpenNames());
    }

    [Fact]
    public void CloseWithNoStencilOpenedDoesNothing()
    {
        Connect(new VisioStartUp2003.Connect());
        app.OpenDrawing("Drawing1.vsd");
        app.NewDrawing("Drawing2").Close();
        Assert.Equal(new[] { "Drawing1.vsd 0" }, OpenNames());
    }
}
