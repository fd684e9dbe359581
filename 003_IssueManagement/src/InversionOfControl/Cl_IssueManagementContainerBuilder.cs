/*
 * Builds the Autofac container on the first call and returns that same instance on later calls.
 * Two assemblies are scanned and their types are registered under the interfaces they implement,
 * and explicit registrations follow. Autofac resolves a service from its last registration, so
 * these later entries take precedence over scanned types for the same interfaces.
 */
using Autofac;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.UserGetter;
using IssueManagementAPI.Components.IssueManagement.DocumentOperations;
using IssueManagementAPI.InversionOfControl;
using IssueManagement.Utilities.Parameter;
using System.Reflection;
using elmeTia.Utilities;

namespace IssueManagement.InversionOfControl
{
    public class Cl_IssueManagementContainerBuilder
    {
        private static IContainer vrsContainer;
        
        public static IContainer GetContainer()
        {
            if(vrsContainer == null)
            {
                ContainerBuilder vrpContainerBuilder = new ContainerBuilder();

                vrpContainerBuilder.RegisterAssemblyTypes(typeof(Cl_IssueManagementAPIContainerBuilder).Assembly)
                                   .AsImplementedInterfaces();

                vrpContainerBuilder.RegisterAssemblyTypes(typeof(Cl_IssueManagementContainerBuilder).Assembly)
                                   .AsImplementedInterfaces();

                vrpContainerBuilder.RegisterType<IssueManagementAPI.Components.WarrantyCard.Cl_DRADETIAWarrantyReportCreator>()
                                   .As<IssueManagementAPI.Components.WarrantyCard.I_WarrantyReportCreator>();

                // The connection string is read inside the lambda, so it is taken each time the
                // service is resolved, not when the container is built.
                vrpContainerBuilder.Register(c => new Cl_ConnectionStringGetter(elmeTia.Utilities.Cl_Connection.ConnectionString))
                                   .As<I_ConnectionStringGetter>();

                vrpContainerBuilder.Register(c => new Cl_UserLoader(elmeTia.Utilities.Cl_Connection.ConnectionString))
                                   .As<I_UserLoader>();

                // The user getter gets a unit of work from the named registration rather than the
                // scoped one. Its data access is therefore separate from the lifetime scope's unit
                // of work.
                vrpContainerBuilder.Register(c => new Cl_UserGetter(
                    c.Resolve<I_UserLoader>(),
                    c.ResolveNamed<IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork>("singleUoW"),
                    Cl_ProgramProperties.SystemUser.Id))
                .As<I_UserGetter>();

                // The unnamed unit of work is shared within a lifetime scope. Every resolve in one
                // scope returns the same instance, and a new scope gets a new one.
                vrpContainerBuilder.Register(c => new IssueManagement.DAL.UnitOfWork.Cl_IssueManagementUnitOfWork(elmeTia.Utilities.Cl_Connection.ConnectionString))
                                   .As<IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork>()
                                   .InstancePerLifetimeScope();

                // No lifetime is set on this registration, so each ResolveNamed call creates a
                // fresh unit of work.
                vrpContainerBuilder.Register(c => new IssueManagement.DAL.UnitOfWork.Cl_IssueManagementUnitOfWork(elmeTia.Utilities.Cl_Connection.ConnectionString))
                                   .Named<IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork>("singleUoW");

                vrpContainerBuilder.Register(c => new Cl_ObjectBlocker(c.ResolveNamed<IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork>("singleUoW")))
                                   .As<I_Blocker>();

                // This is a separate registration, so I_Blocker and I_BlockadeChecker resolve to
                // two different Cl_ObjectBlocker objects, each holding its own unit of work.
                vrpContainerBuilder.Register(c => new Cl_ObjectBlocker(c.ResolveNamed<IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork>("singleUoW")))
                                   .As<I_BlockadeChecker>();

                vrpContainerBuilder.Register(c => new elmeTia.Document.Wrapper.Document.Cl_SferaDocumentFactory())
                                   .As<elmeTia.SystemInterfaces.Document.I_DocumentFactory>()
                                   .InstancePerLifetimeScope();

                // One registration is exposed under two interfaces, but each resolve still creates
                // a new instance.
                vrpContainerBuilder.Register(c => new Cl_IssueManagementDesktopParameters())
                                   .As<I_IssueManagementDesktopParameters>()
                                   .As<I_IssueManagementParameters>();
                
                vrpContainerBuilder.Register(c => new Cl_DocumentOwnFieldRewriter())
                                   .As<I_DocumentOwnFieldRewriter>()
                                   .InstancePerLifetimeScope();

                // After Build no registrations can be added, so every later caller receives
                // exactly this configuration.
                vrsContainer = vrpContainerBuilder.Build();
            }
            return vrsContainer;
        }
    }
}
