/*
 * Builds the Autofac container for one connection string, parameter set and user. Each type of
 * this assembly whose namespace starts with IssueManagementAPI is registered for all its
 * interfaces. The explicit registrations that follow take over those interfaces, since Autofac
 * resolves the last registration.
 */
using Autofac;
using elmeTia.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagementAPI.Components.IssueManagement.History;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.UserGetter;

namespace IssueManagementAPI.InversionOfControl
{
    /// <summary>
    /// Kontener usług kompletacji dla bazy, parametrów i użytkownika programu: usługi z przestrzeni
    /// IssueManagementAPI i jedna jednostka pracy na zakres życia.
    /// </summary>
    public static class Cl_IssueManagementAPIContainerBuilder
    {
        public static IContainer GetContainer(string vrpConnectionString, I_IssueManagementParameters vrpParameters, I_WarrantyCardParameters vrpWarrantyCardParameters, int vrpUserId)
        {
            var vrlBuilder = new ContainerBuilder();
            vrlBuilder.RegisterAssemblyTypes(typeof(Cl_IssueManagementAPIContainerBuilder).Assembly)
                      .Where(t => t.Namespace != null && t.Namespace.StartsWith(nameof(IssueManagementAPI)))
                      .AsImplementedInterfaces();
            vrlBuilder.RegisterInstance(vrpParameters).As<I_IssueManagementParameters>();
            vrlBuilder.RegisterInstance(vrpWarrantyCardParameters).As<I_WarrantyCardParameters>();
            // There is one unit of work per lifetime scope, so the user getter and history saver
            // resolved in one scope share it. The other lambdas build a new instance on each
            // resolve.
            vrlBuilder.Register(c => new Cl_IssueManagementUnitOfWork(vrpConnectionString)).As<I_IssueManagementUnitOfWork>().InstancePerLifetimeScope();
            vrlBuilder.Register(c => new Cl_ConnectionStringGetter(vrpConnectionString)).As<I_ConnectionStringGetter>();
            vrlBuilder.Register(c => new Cl_UserLoader(vrpConnectionString)).As<I_UserLoader>();
            // The system user's Id is read when the getter is resolved, not when the container is
            // built.
            vrlBuilder.Register(c => new Cl_UserGetter(c.Resolve<I_UserLoader>(), c.Resolve<I_IssueManagementUnitOfWork>(), Cl_ProgramProperties.SystemUser.Id)).As<I_UserGetter>();
            vrlBuilder.Register(c => new Cl_HistorySaver(c.Resolve<I_IssueManagementUnitOfWork>(), vrpUserId)).As<I_HistorySaver>();
            return vrlBuilder.Build();
        }
    }
}
