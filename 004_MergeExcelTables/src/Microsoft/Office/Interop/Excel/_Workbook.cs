/*
 * Declares the COM interface to a single Excel workbook, limited to what saving and closing need:
 * its name and folder path, the Worksheets collection, Save, SaveAs and Close.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	public interface _Workbook
	{
		/// <summary>
		/// Every argument is optional; SaveChanges chooses whether pending edits are written before
		/// the workbook closes.
		/// </summary>
		[DispId(0x115), LCIDConversion(3)]
		void Close([In, MarshalAs(UnmanagedType.Struct), Optional] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
		string Name
		{
			[DispId(110)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Path holds only the folder; combine it with Name to get the full file path.
		/// </summary>
		string Path
		{
			[DispId(0x123), LCIDConversion(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(283), LCIDConversion(0)]
		void Save();
		Sheets Worksheets
		{
			[DispId(494)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// AccessMode is a typed enum that defaults to xlNoChange when omitted; every other
		/// argument is an optional object.
		/// </summary>
		[DispId(1925), LCIDConversion(12)]
		void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
	}
}
