/*
 * Declares the COM interface to an Excel sheets collection, reduced to adding a sheet and
 * enumerating the sheets. The custom marshaler on GetEnumerator turns the COM enumerator into a
 * .NET IEnumerator, so foreach works over the collection.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;

	[ComImport, DefaultMember("_Default")]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	public interface Sheets : IEnumerable
	{
		/// <summary>
		/// Every argument is optional and is passed as missing when left out.
		/// </summary>
		[DispId(0xb5), LCIDConversion(4)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
