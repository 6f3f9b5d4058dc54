/*
 * Stand-in for the ServiceRegister library, which no registry serves: a module marker, the
 * [SingletonService] attribute and the registration a host calls with a module type.
 */
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace ServiceRegister;

/// <summary>Marks a class whose assembly holds services to register.</summary>
public interface IModule
{
}

/// <summary>Registers the class as one singleton for every interface it implements.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class SingletonServiceAttribute(bool isDefault) : Attribute
{
    /// <summary>A default registration gives way to one made before it.</summary>
    public bool IsDefault { get; } = isDefault;
}

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers every [SingletonService] class of <typeparamref name="TModule"/>'s assembly as one
    /// singleton, handed out for the class and for each interface it implements.
    /// </summary>
    public static IServiceCollection RegisterModule<TModule>(this IServiceCollection services) where TModule : IModule
    {
        foreach (Type type in typeof(TModule).Assembly.GetTypes())
        {
            SingletonServiceAttribute? attribute = type.GetCustomAttribute<SingletonServiceAttribute>();
            if (attribute == null || type.IsAbstract)
            {
                continue;
            }

            services.TryAddSingleton(type);
            foreach (Type serviceType in type.GetInterfaces())
            {
                ServiceDescriptor descriptor = ServiceDescriptor.Singleton(serviceType, provider => provider.GetRequiredService(type));
                if (attribute.IsDefault)
                {
                    services.TryAdd(descriptor);
                }
                else
                {
                    services.Add(descriptor);
                }
            }
        }

        return services;
    }
}
