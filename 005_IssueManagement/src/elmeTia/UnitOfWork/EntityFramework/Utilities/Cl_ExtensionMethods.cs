/*
 * Bulk state and value helpers for tracked entries. SetState applies one state to each entry in a
 * sequence; the SetOriginValues overloads copy original values over current ones without changing
 * the state, for a sequence or for a single typed entry.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace elmeTia.UnitOfWork.EntityFramework.Utilities
{
	public static  class Cl_ExtensionMethods
	{
		public static void SetState(this IEnumerable<DbEntityEntry> vrpEntityEntrySet, EntityState vrpEntityState)
		{
			foreach (var vrlEntityEntry in vrpEntityEntrySet)
			{
				// Only for Modified or Deleted targets are current values first reset to the
				// originals; Added, Detached and Unchanged keep current values.
				if (vrpEntityState != EntityState.Added && vrpEntityState != EntityState.Detached && vrpEntityState != EntityState.Unchanged) vrlEntityEntry.CurrentValues.SetValues(vrlEntityEntry.OriginalValues);

				vrlEntityEntry.State = vrpEntityState;
			}
		}

		public static void SetOriginValues(this IEnumerable<DbEntityEntry> vrpEntityEntrySet)
		{
			foreach (var vrlEntityEntry in vrpEntityEntrySet)
			{
				vrlEntityEntry.CurrentValues.SetValues(vrlEntityEntry.OriginalValues);
			}
		}

		public static void SetOriginValues<T>(this DbEntityEntry<T> vrpEntityEntrySet) where T : class
		{
			vrpEntityEntrySet.CurrentValues.SetValues(vrpEntityEntrySet.OriginalValues);
		}
	}
}
