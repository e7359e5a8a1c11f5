/*
 * Registers every command and query handler in this assembly under each handler interface it
 * implements, wrapped in the decorators listed on its class, or in none without the attribute.
 */
namespace Valnorel.Api
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Autofac;
    using Valnorel.Api.Core;

    /// <summary>
    /// Registers this assembly's handlers, each in the decorators that its [Decorator] names.
    /// </summary>
    public class AutofacRegistration : IAutofacRegistration
    {
        /// <summary>
        /// Open generic definitions, compared against each interface's GetGenericTypeDefinition to
        /// pick out handler services.
        /// </summary>
        private static readonly Type[] Handlers = { typeof(ICommandHandler<>), typeof(IQueryHandler<,>) };

        public void Register(ContainerBuilder builder)
        {
            foreach (var type in typeof(AutofacRegistration).Assembly.GetTypes())
            {
                var decorator = type.GetCustomAttribute<DecoratorAttribute>();
                foreach (var service in type.GetInterfaces().Where(i => i.IsGenericType && Handlers.Contains(i.GetGenericTypeDefinition())))
                {
                    builder.RegisterType(type).As(service);

                    // The decorator registered last is outermost.
                    foreach (var decoratorType in (decorator?.Types ?? Type.EmptyTypes).Reverse())
                    {
                        // MakeGenericType throws unless the decorator has the service's arity and
                        // parameter order; with decorators listed as A, B, the reversal registers
                        // B then A, leaving A outermost.
                        builder.RegisterDecorator(decoratorType.MakeGenericType(service.GetGenericArguments()), service);
                    }
                }
            }
        }
    }
}
