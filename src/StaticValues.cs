/*
 * Static fields shared across the process; each starts null until assigned.
 */
using Prisavia.Scs.Utilities;

namespace Prisavia.Scs.WinUI
{
	public class StaticValues
	{
		public static string StaffId;
		public static string StaffName;
		public static string UserStyle;
		public static StaffEntity StaffEntity;
	}
}
