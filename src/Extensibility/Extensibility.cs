/*
 * Declares the COM add-in interface and its two mode enums locally, marked with TypeIdentifier so
 * the runtime treats them as equivalent to the registered COM types with the same GUIDs. The host
 * calls through these DispIds: OnConnection when loading the add-in, and then the other
 * notifications. Connect implements this interface, and the enum values arrive from the host as
 * plain integers.
 */
namespace Extensibility
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>The interface an Add-in implements to receive notifications from the host application.</summary>
	[ComImport]
	[TypeIdentifier]
	[GuidAttribute("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
	public interface IDTExtensibility2
	{
		/// <summary>Receives notification that the Add-in is being loaded.</summary>
		/// <param term='Application'>The host application object.</param>
		/// <param term='ConnectMode'>A value with the reason for the connection.</param>
		/// <param term='AddInInst'>The Add-in object.</param>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
        [DispId(1)]
        void OnConnection([In, MarshalAs(UnmanagedType.IDispatch)] object Application, [In] Extensibility.ext_ConnectMode ConnectMode, [In, MarshalAs(UnmanagedType.IDispatch)] object AddInInst, [In] ref System.Array custom);

		/// <summary>Receives notification that the Add-in is being unloaded.</summary>
		/// <param term='RemoveMode'>Describes how the Add-in is being unloaded.</param>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
        [DispId(2)]
        void OnDisconnection([In] Extensibility.ext_DisconnectMode RemoveMode, [In] ref System.Array custom);

		/// <summary>Receives notification that the collection of Add-ins has changed.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
        [DispId(3)]
        void OnAddInsUpdate([In] ref System.Array custom);

		/// <summary>Receives notification that the host application has completed loading.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
        [DispId(4)]
        void OnStartupComplete([In] ref System.Array custom);

		 /// <summary>Receives notification that the host application is being unloaded.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
        [DispId(5)]
        void OnBeginShutdown([In] ref System.Array custom);
	}

	/// <summary>Describes how the Add-in is being loaded.</summary>
	[TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
	[GuidAttribute("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_ConnectMode
	{
		/// <summary>
		/// These values come from the COM type library and cross the interop boundary as integers,
		/// so renumbering them would misread the mode the host passes to OnConnection.
		/// </summary>
		ext_cm_AfterStartup = 0,
		ext_cm_Startup = 1,
		ext_cm_External = 2,
		ext_cm_CommandLine = 3,
		ext_cm_Solution = 4,
		ext_cm_UISetup = 5,
	}

	/// <summary>Describes why the add-in is being unloaded.</summary>
	[TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
	[GuidAttribute("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_DisconnectMode
	{
		/// <summary>The host is being unloaded.</summary>
		ext_dm_HostShutdown = 0,
		/// <summary>
		/// As with the connect modes, these numbers must match the host's values exactly, because
		/// OnDisconnection receives them as raw integers.
		/// </summary>
		ext_dm_UserClosed = 1,
		ext_dm_UISetupComplete = 2,
		/// <summary>
		/// The host passes no value above 3, so this is the last member.
		/// </summary>
		ext_dm_SolutionClosed = 3,
	}
}
