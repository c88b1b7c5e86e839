/*
 * Declares delegate types for three application events. TypeIdentifier makes each one equivalent
 * to the interop assembly's type, and the Connect handlers match their single Document parameter.
 */
namespace Microsoft.Office.Interop.Visio {

	using System.Runtime.InteropServices;


	/// <summary>
	/// The Document is marshalled as an interface pointer, so the handler gets the live COM object.
	/// </summary>
	[TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.EApplication_DocumentCreatedEventHandler")]
	public delegate void EApplication_DocumentCreatedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Visio.Document Doc);
	[TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.EApplication_DocumentOpenedEventHandler")]
	public delegate void EApplication_DocumentOpenedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Visio.Document Doc);
	[TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.EApplication_BeforeDocumentCloseEventHandler")]
	public delegate void EApplication_BeforeDocumentCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Visio.Document Doc);
}
