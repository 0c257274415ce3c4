/*
 * Names SOCKS protocol versions, with NONE left at zero.
 */
namespace ConfigurableProxy.Enums
{
	public enum SocksVersion
	{
		NONE,
		V4 = 4,
		/// <summary>
		/// Takes the value 5 implicitly, following V4 = 4.
		/// </summary>
		V5
	}
}
