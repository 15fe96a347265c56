/*
 * Declares the COM interface to Excel's collection of open workbooks, with just three members:
 * adding a workbook, enumerating the open ones and opening a file. The GUID ties the interface to
 * Excel's own collection type, and each member carries its Excel dispatch id.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;

	[ComImport, DefaultMember("_Default")]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// Template is optional; when it is left out, Excel creates a new blank workbook.
		/// </summary>
		[DispId(0xb5), LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
		/// <summary>
		/// DispId -4 is the standard COM enumerator id, and the marshaler wraps that enumerator as
		/// an IEnumerator so the open workbooks can be walked with foreach.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Only Filename is required; every other argument may be omitted. Open returns the
		/// workbook it opened.
		/// </summary>
		[DispId(0x783), LCIDConversion(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Format, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Origin, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Delimiter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Editable, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Notify, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Converter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local, [Optional, In, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
	}
}
