/*
 * Owns a single DbContext, created in the constructor through the abstract CreateContext, and
 * hands it to repositories built by reflection and cached per type, so all repositories share one
 * change tracker. Commit first stamps audit and Timestamp values from one database time, then
 * calls SaveChanges. RollBack changes entry states only in memory, without a database call.
 * Dispose releases the context once and sets it to null, so every later call that uses the context
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using elmeTia.Utilities;
using elmeTia.Utilities.DataAccess.Interface;
using elmeTia.Utilities.DataAccess.UnitOfWork;
using elmeTia.UnitOfWork.EntityFramework.Utilities;

namespace elmeTia.UnitOfWork.EntityFramework.UnitOfWork
{
	public abstract class Cl_EFUnitOfWork : I_UnitOfWork
	{
		private DbContext vrcContext;
		private I_EntitySavedChecker vrcEntitySavedChecker;

		public Cl_EFUnitOfWork()
		{
			IsDisposed = false;

			// A virtual call from the base constructor: the override runs before the derived
			// constructor body.
			vrcContext = CreateContext();
		}

		public Cl_EFUnitOfWork(string vrpConnectionString)
		{
			IsDisposed = false;

			vrcContext = CreateContext(vrpConnectionString);
		}

		protected virtual DbContext CreateContext()
		{
			// Default path reads the connection string from Cl_Connection.
			return CreateContext(Cl_Connection.ConnectionString);
		}

		protected abstract DbContext CreateContext(string vrpConnectionString);

		/// <summary>
		/// One cached repository per repository type for this unit of work's life.
		/// </summary>
		private readonly Dictionary<Type, object> vrcRepositoryDictionary = new Dictionary<Type, object>();

		public int Commit()
		{
			// Stamping comes first so its values go out in the same SaveChanges; the return value
			// is SaveChanges' count of written entries.
			CreateTimestamps();

			return vrcContext.SaveChanges();
		}

		public void RollBack()
		{
			// Snapshot of the entries taken before any state change; the steps below filter this
			// list by each entry's state at the moment they run.
			var vrlModifiedEntries = vrcContext.ChangeTracker.Entries()
				.Where(x => x.State != EntityState.Unchanged)
				.ToList();

			vrlModifiedEntries
				.Where(x => x.State == EntityState.Modified)
				.SetState(EntityState.Unchanged);

			vrlModifiedEntries
				.Where(x => x.State == EntityState.Modified)
				.SetOriginValues();

			// Added entries are dropped from tracking, so they are never inserted.
			vrlModifiedEntries
				.Where(x => x.State == EntityState.Added)
				.SetState(EntityState.Detached);

			// Deleted entries go back to Unchanged, so the delete is not sent.
			vrlModifiedEntries
				.Where(x => x.State == EntityState.Deleted)
				.SetState(EntityState.Unchanged);
		}

		/// <summary>
		/// StoreWins replaces the tracked entity's values with the database row; the entity must be
		/// tracked by this context.
		/// </summary>
		public void Reload<T>(T vrpEntity) where T : class
		{
			((IObjectContextAdapter)vrcContext).ObjectContext.Refresh(RefreshMode.StoreWins, vrpEntity);
		}

		public void Reload<T>(IEnumerable<T> vrpEntities) where T : class
		{
			// One refresh, and one query, per entity.
			foreach (T entity in vrpEntities) Reload(entity);
		}

		public bool IsDisposed { get; set; }

		public void Detach(object vrpObject)
		{
			// Stops tracking, so pending changes to the object are not saved.
			vrcContext.Entry(vrpObject).State = EntityState.Detached;
		}

		public void Attach(object vrpObject)
		{
			// Id above zero or a non-empty Guid marks every property Modified for an update; Id 0,
			// for example, makes it Added for an insert.
			if (EntitySavedChecker.IsEntitySaved(vrpObject)) vrcContext.Entry(vrpObject).State = EntityState.Modified;
			else vrcContext.Entry(vrpObject).State = EntityState.Added;
		}

		public void Dispose()
		{
			// The guard makes a second Dispose a no-op.
			if (vrcContext != null && !IsDisposed)
			{
				vrcContext.Dispose();

				IsDisposed = true;
				vrcContext = null;
			}
		}

		/// <summary>
		/// The first call for a type builds the repository and caches it; later calls return the
		/// same instance.
		/// </summary>
		protected T CreateRepositoryInstance<T>() where T : class
		{
			Type repositoryType = typeof(T);

			if (!vrcRepositoryDictionary.ContainsKey(repositoryType))
			{
				T repository = CreateRepositoryObject<T>();

				vrcRepositoryDictionary.Add(repositoryType, repository);
			}

			return (T)vrcRepositoryDictionary[repositoryType];
		}

		private T CreateRepositoryObject<T>() where T : class
		{
			// Finds only a public constructor taking exactly one DbContext, such as
			// Cl_EFRepository's.
			ConstructorInfo constructor = typeof(T).GetConstructor(new[] { typeof(DbContext) });

			if (constructor != null) return (T)constructor.Invoke(new object[] { Context });

			// Reached when no such constructor exists.
			throw new ArgumentException("Klasa nie posiada konstruktora przyjmującego jako parametr obiekt DbContext");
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

		protected DbContext Context
		{
			get { return vrcContext; }
		}

		/// <summary>
		/// One database time, read on every commit, stamps every entry in this save so they share a
		/// value. Added entries get insert user, name and date from Cl_ProgramProperties.User,
		/// their update fields cleared and Timestamp set; modified entries get update fields and
		/// Timestamp only when GetModifiedEntries finds a real difference.
		/// Cl_ProgramProperties.User must be set whenever such entries exist.
		/// </summary>
		protected virtual void CreateTimestamps()
		{
			var vrlTimestamp = GetDate();

			if (Context.ChangeTracker.Entries().Any(e => e.State == EntityState.Modified || e.State == EntityState.Added))
			{
				//Dodawanie
				foreach (var entry in Context.ChangeTracker.Entries().Where(s => s.State == EntityState.Added))
				{
					if (entry.Entity is I_UserInsert)
					{
						var user = entry.Entity as I_UserInsert;

						user.UserIdInsert = Cl_ProgramProperties.User.Id;
						user.UserNameInsert = Cl_ProgramProperties.User.FullName;
						user.DateInsert = vrlTimestamp;
					}

					if (entry.Entity is I_UserUpdate)
					{
						var user = entry.Entity as I_UserUpdate;

						user.DateUpdate = null;
						user.UserIdUpdate = null;
						user.UserNameUpdate = null;
					}

					if (entry.Entity is I_Timestamp timestamp) timestamp.Timestamp = vrlTimestamp;
				}

				//Modyfikacja
				foreach (var entry in GetModifiedEntries())
				{
					if (entry.Entity is I_UserUpdate)
					{
						var user = entry.Entity as I_UserUpdate;

						user.UserIdUpdate = Cl_ProgramProperties.User.Id;
						user.UserNameUpdate = Cl_ProgramProperties.User.FullName;
						user.DateUpdate = vrlTimestamp;
					}

					if (entry.Entity is I_Timestamp timestamp) timestamp.Timestamp = vrlTimestamp;
				}
			}
		}

		/// <summary>
		/// Lazy iterator: for each Modified entry it compares every original value with its current
		/// value. Entries with no real difference are switched back to Unchanged when reached, so
		/// SaveChanges skips them and they get no stamp.
		/// </summary>
		protected virtual IEnumerable<DbEntityEntry> GetModifiedEntries()
		{
			foreach (var vrlEntry in Context.ChangeTracker.Entries().Where(s => s.State == EntityState.Modified))
			{
				bool isChanged = vrlEntry.OriginalValues.PropertyNames.Any(propertyName =>
				{
					// Null on both sides counts as equal; null on only one side counts as changed.
					if (vrlEntry.OriginalValues[propertyName] == null && vrlEntry.CurrentValues[propertyName] == null) return false;

					if (vrlEntry.OriginalValues[propertyName] == null || vrlEntry.CurrentValues[propertyName] == null) return true;

					if (!vrlEntry.OriginalValues[propertyName].Equals(vrlEntry.CurrentValues[propertyName]))
					{
						// Arrays compare by reference with Equals, so a new byte[] holding the
						// same bytes is compared by content and not counted as changed.
						if (vrlEntry.OriginalValues[propertyName] is byte[] && ((byte[])vrlEntry.OriginalValues[propertyName]).SequenceEqual((byte[])vrlEntry.CurrentValues[propertyName])) return false;
					}

					return !vrlEntry.OriginalValues[propertyName].Equals(vrlEntry.CurrentValues[propertyName]);
				});

				if (isChanged) yield return vrlEntry;
				else ((IObjectContextAdapter)Context).ObjectContext.ObjectStateManager.GetObjectStateEntry(vrlEntry.Entity).ChangeState(EntityState.Unchanged);
			}
		}

		public DateTime GetDate()
		{
			var vrlContext = ((IObjectContextAdapter)vrcContext).ObjectContext;
			// Entity SQL CurrentDateTime() is evaluated by the database, so stamps follow the
			// server clock rather than the client's.
			var vrlQuery = new ObjectQuery<DateTime>("CurrentDateTime() ", vrlContext);

			return vrlQuery.AsEnumerable().First();
		}

		public bool Contains(object vrpEntity)
		{
			// Added, Modified, Deleted and Unchanged all count as contained; only Detached does
			// not.
			return Context.Entry(vrpEntity).State != EntityState.Detached;
		}
	}
}
