namespace Prisavia.Scs.Utilities
{
	/// <summary>
	/// The signed-in staff member, as kept in StaticValues.StaffEntity.
	/// </summary>
	public class StaffEntity
	{
	}
}
