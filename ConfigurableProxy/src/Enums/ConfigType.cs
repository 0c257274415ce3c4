/*
 * Names the modes a proxy setting can take, from none to manual or script.
 */
namespace ConfigurableProxy.Enums
{
	public enum ConfigType
	{
		NO_PROXY,
		AUTO_DISCOVER,
		SYSTEM,
		MANUAL,
		AUTO_SCRIPT
	}
}
