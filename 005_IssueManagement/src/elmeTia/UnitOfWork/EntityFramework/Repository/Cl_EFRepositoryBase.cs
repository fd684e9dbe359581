/*
 * Adds write operations to the query-only Cl_EFViewRepository for entities with an Id of type U;
 * whether an entity counts as saved comes from an I_EntitySavedChecker. Add, Create and Delete
 * change only the ObjectSet and tracking state, and nothing reaches the database until the owning
 * unit of work commits. The helper objects are created lazily through virtual factory methods, so
 * a subclass can supply its own.
 */
using System.Data.Entity;
using elmeTia.Utilities.DataAccess.Interface;
using elmeTia.Utilities.DataAccess.Repository;
using elmeTia.UnitOfWork.EntityFramework.Utilities;

namespace elmeTia.UnitOfWork.EntityFramework.Repository
{
    public abstract class Cl_EFRepositoryBase<T, U> : Cl_EFViewRepository<T>, I_RepositoryBase<T, U> where T : class, I_Identifiable<U> where U : struct
    {
        private I_NavigationPropertyGetter vrcNavigationPropertyGetter;
        private I_EntitySavedChecker vrcEntitySavedChecker;

        public Cl_EFRepositoryBase(DbContext vrpContext) : base(vrpContext)
        {
        }

        public virtual void Add(T vrpEntity)
        {
            // Saved entities, for example Id 5, are skipped; Id 0 or Guid.Empty are added. Null
            // throws ArgumentNullException, and an Id that is neither int nor Guid throws
            // ArgumentException.
            if (!EntitySavedChecker.IsEntitySaved(vrpEntity)) vrcObjects.AddObject(vrpEntity);
        }

        public virtual T Create()
        {
            var vrlEntity = vrcObjects.CreateObject();

            // Active is set before AddObject, so the entity is tracked as active from the start.
            if (vrlEntity is I_Active) (vrlEntity as I_Active).Active = true;

            vrcObjects.AddObject(vrlEntity);

            return vrlEntity;
        }

        public virtual bool Delete(T vrpEntity)
        {
            // I_Active entities are soft-deleted: Active becomes false instead of the row being
            // removed.
            I_Active vrlEntity = vrpEntity as I_Active;

            if (vrlEntity != null) vrlEntity.Active = false;

            if (!EntitySavedChecker.IsEntitySaved(vrpEntity))
            {
                // Never saved, so detaching it is enough, whatever I_Active says; nothing will be
                // inserted.
                vrcContext.Entry(vrpEntity).State = EntityState.Detached;

                return true;
            }

            // Saved I_Active entities stay tracked and are saved with Active false; others are
            // marked Deleted. Both paths return true.
            if (vrlEntity == null) vrcContext.Entry(vrpEntity).State = EntityState.Deleted;

            return true;
        }

        protected I_NavigationPropertyGetter NavigationPropertyGetter
        {
            get
            {
                if (vrcNavigationPropertyGetter == null) vrcNavigationPropertyGetter = CreateNavigationPropertyGetter();

                return vrcNavigationPropertyGetter;
            }
        }

        protected virtual I_NavigationPropertyGetter CreateNavigationPropertyGetter()
        {
            return new Cl_NavigationPropertyGetter();
        }

        protected I_EntitySavedChecker EntitySavedChecker
        {
            get
            {
                if (vrcEntitySavedChecker == null) vrcEntitySavedChecker = CreateEntitySavedChecker();

                return vrcEntitySavedChecker;
            }
        }

        protected virtual I_EntitySavedChecker CreateEntitySavedChecker()
        {
            return new Cl_EFEntitySavedChecker();
        }
    }
}
