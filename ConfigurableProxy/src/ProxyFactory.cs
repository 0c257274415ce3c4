using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using ConfigurableProxy.Entities;
using ConfigurableProxy.Enums;
using JetBrains.Annotations;

namespace ConfigurableProxy
{
    /// <summary>
    /// Provides functionality to create <see cref="IWebProxy"/> instances.
    /// </summary>
    public abstract class ProxyFactory

    {
        /// <summary>
        /// Gets a proxy that is based on the configuration data supplied by the configuration.
        /// </summary>
        /// <returns>IWebProxy object or <c>null</c></returns>
        /// <remarks>
        /// <para>The config is evaluated based on the value of configs <see cref="ProxyConfig.ConfigType"/>.
        /// </para>
        /// <para>If <c>ConfigType=<see cref="ConfigType.NO_PROXY" />,</c> <c>null</c> is returned.</para>
        /// <para>If <c>ConfigType=<see cref="ConfigType.SYSTEM" />,</c> the system proxy is used to access the settings set 
        /// in <c>IE</c>.</para>
        /// <para>
        /// <c><see cref="ConfigType.AUTO_DISCOVER" />,</c> <c><see cref="ConfigType.MANUAL" /></c> and 
        /// <c><see cref="ConfigType.AUTO_SCRIPT" /></c> are similarly handled by <see cref="ConfigurableProxy.Entities.ConfigurableProxy" />.
        /// </para>
        /// </remarks>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), 
        SuppressMessage("Usage", "SC002:ProhibitLocalClassLibraryExecutions"), SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ConfigurableProxy.Entities.ConfigurableProxy.#.ctor(ConfigurableProxy.Entities.ProxyConfig)")]
        
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands"), 
        SuppressMessage("Microsoft.Security", "CA2126:TypeLinkDemandsRequireInheritanceDemands")]
        public static IWebProxy GetProxy(ProxyConfig config)
        {
            // A null config is treated the same as NO_PROXY: the caller gets null rather than an
            // exception.
            if (config == null) return null;

            var configType = config.ConfigType;
            switch (configType)
            {
                // Returning null means no proxy object at all, so callers must check for null
                // before using the result.
                case ConfigType.NO_PROXY:
                    return null;
                case ConfigType.SYSTEM:
                    // A new system proxy object is fetched on every call, so it reflects the
                    // current operating system settings.
                    return WebRequest.GetSystemWebProxy();
                // All three configurable kinds share one constructor call; the ConfigurableProxy
                // entity reads the config itself to tell them apart.
                case ConfigType.AUTO_DISCOVER:
                case ConfigType.MANUAL:
                case ConfigType.AUTO_SCRIPT:
                    return
                        new ConfigurableProxy.Entities.ConfigurableProxy(config);
                // Any ConfigType value not listed above, including a value cast from an undefined
                // integer, throws NotSupportedException instead of quietly falling back to no
                // proxy.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
