/*
 * Defines a single-method contract that receives an Autofac ContainerBuilder.
 */
namespace Valnorel.Api.Core
{
    using global::Autofac;

    public interface IAutofacRegistration
    {
        void Register(ContainerBuilder builder);
    }
}
