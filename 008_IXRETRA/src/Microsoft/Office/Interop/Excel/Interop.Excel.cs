/*
 * Declares the embedded COM interface for Excel's workbook collection. It is matched to Excel's
 * type by its GUID and exposes one member, Add, which creates a workbook from an optional
 * template.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

#pragma warning disable 1591

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[DefaultMember("_Default")]
	[TypeIdentifier()]
	public interface Workbooks : System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(181)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);
	}
}
