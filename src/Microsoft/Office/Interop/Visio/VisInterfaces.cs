/*
 * Declares the host's application, documents and document interfaces, the interface that carries
 * the three application events, and the open flags, with only the members Connect uses. Like the
 * delegates in VisDatas.cs they are local embedded interop types: TypeIdentifier makes each one
 * equivalent to the host's type with the same GUID or name, and calls on the three IDispatch
 * interfaces reach the host through these DispIds.
 */
namespace Microsoft.Office.Interop.Visio {

	using System.Runtime.InteropServices;

	/// <summary>The host application: its stencil paths, its open documents and its events.</summary>
	[ComImport, TypeIdentifier, Guid("000D0700-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Application : EApplication_Event
	{
		[DispId(4)]
		Documents Documents { get; }
		[DispId(37)]
		string StencilPaths { get; }
	}

	/// <summary>The collection of documents open in the host.</summary>
	[ComImport, TypeIdentifier, Guid("000D0706-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Documents
	{
		[DispId(6)]
		Document OpenEx([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags);
	}

	/// <summary>A drawing or stencil open in the host.</summary>
	[ComImport, TypeIdentifier, Guid("000D0705-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Document
	{
		[DispId(23)]
		void Close();
	}

	/// <summary>The application events, raised with the document they concern.</summary>
	[ComImport, TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.EApplication_Event"), Guid("000D0B00-0000-0000-C000-000000000046")]
	public interface EApplication_Event
	{
		[DispId(1)]
		event EApplication_DocumentCreatedEventHandler DocumentCreated;
		[DispId(2)]
		event EApplication_DocumentOpenedEventHandler DocumentOpened;
		[DispId(16386)]
		event EApplication_BeforeDocumentCloseEventHandler BeforeDocumentClose;
	}

	/// <summary>Flags for Documents.OpenEx; each is a distinct bit.</summary>
	[TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.VisOpenSaveArgs")]
	public enum VisOpenSaveArgs
	{
		visOpenDocked = 4,
		visOpenRW = 32,
		visOpenHidden = 64,
	}
}
