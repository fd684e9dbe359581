/*
 * Entity Framework context that stamps audit data on tracked entities just before they are saved.
 * SaveChanges first runs CreateTimestamps, which reads the database server's current time once. It
 * then writes that time, along with the user given to the constructor, onto added and modified
 * entities that implement the audit interfaces. Modified entries are filtered by
 * GetModifiedEntries, which compares original and current values. Entries with no real difference
 * are set back to Unchanged, so they get no new stamps and are not written.
 */
using elmeTia.Utilities.DataAccess.Interface;
using elmeTia.Utilities.User.Interface;
using System;
using System.Linq;

namespace inWarrantyCard.DAL
{
    public class Cl_WarrantyCardMainContext : WarrantyCardContextContainer
    {
        private readonly I_User vrcUser;

        /// <summary>
        /// The user is kept for the context's lifetime, and every save through this context is
        /// attributed to it.
        /// </summary>
        public Cl_WarrantyCardMainContext(string vrpConnectionString, I_User vrpUser) : base(vrpConnectionString) { vrcUser = vrpUser; }

        public override int SaveChanges()
        {
            CreateTimestamps();
            return base.SaveChanges();
        }

        protected virtual void CreateTimestamps()
        {
            // One server time is used for every entity in the save, so all stamps of a batch
            // match.
            var current = GetDate();
            if (ChangeTracker.Entries().Any(e => e.State == System.Data.Entity.EntityState.Added || e.State == System.Data.Entity.EntityState.Modified))
            {
                var vrlAddedEntities = ChangeTracker.Entries().Where(s => s.State == System.Data.Entity.EntityState.Added).ToList();
                foreach (var added in vrlAddedEntities)
                {
                    if (added.Entity is I_UserInsert)
                    {
                        var vrlItem = added.Entity as I_UserInsert;
                        vrlItem.UserIdInsert = vrcUser.Id;
                        // The stored name is the first and last name joined by one space; for
                        // example, first name A and last name B give "A B".
                        vrlItem.UserNameInsert = vrcUser.FirstName + " " + vrcUser.LastName;
                        vrlItem.DateInsert = current;
                    }

                    // A new row starts with no update audit, so any update values the caller set
                    // are cleared.
                    if (added.Entity is I_UserUpdate)
                    {
                        var vrlItem = added.Entity as I_UserUpdate;
                        vrlItem.DateUpdate = null;
                        vrlItem.UserIdUpdate = null;
                        vrlItem.UserNameUpdate = null;
                    }

                    if (added.Entity is I_Timestamp)
                    {
                        var vrlItem = added.Entity as I_Timestamp;
                        vrlItem.Timestamp = current;
                    }
                }

                // ToList runs the lazy iterator to its end, so every entry without a real change
                // is reset before the loop stamps the rest.
                var vrlModifiedEntities = GetModifiedEntries().ToList();
                foreach (var modified in vrlModifiedEntities)
                {
                    if (modified.Entity is I_UserUpdate)
                    {
                        var vrlItem = modified.Entity as I_UserUpdate;
                        vrlItem.UserIdUpdate = vrcUser.Id;
                        vrlItem.UserNameUpdate = vrcUser.FirstName + " " + vrcUser.LastName;
                        vrlItem.DateUpdate = current;
                    }

                    if (modified.Entity is I_Timestamp)
                    {
                        var vrlItem = modified.Entity as I_Timestamp;
                        vrlItem.Timestamp = current;
                    }
                }
            }
        }

        protected virtual System.Collections.Generic.IEnumerable<System.Data.Entity.Infrastructure.DbEntityEntry> GetModifiedEntries()
        {
            var vrlQuery = ChangeTracker.Entries().Where(s => s.State == System.Data.Entity.EntityState.Modified);
            using (var vrlEnumerator = vrlQuery.GetEnumerator())
            {
                while (vrlEnumerator.MoveNext())
                {
                    var vrlEntry = vrlEnumerator.Current;

                    if (vrlEntry.OriginalValues.PropertyNames.Any(propertyName =>
                    {
                        // A property counts as changed when exactly one side is null, or when the
                        // values differ by Equals. Byte arrays with the same contents are the
                        // exception, since array Equals compares references: {1,2} against a new
                        // {1,2} is no change.
                        return (vrlEntry.OriginalValues[propertyName] == null && vrlEntry.CurrentValues[propertyName] != null) || (vrlEntry.OriginalValues[propertyName] != null && vrlEntry.CurrentValues[propertyName] == null) || (vrlEntry.OriginalValues[propertyName] != null && !vrlEntry.OriginalValues[propertyName].Equals(vrlEntry.CurrentValues[propertyName]) && !(vrlEntry.OriginalValues[propertyName] is byte[] && vrlEntry.CurrentValues[propertyName] is byte[] && ((byte[])vrlEntry.OriginalValues[propertyName]).SequenceEqual((byte[])vrlEntry.CurrentValues[propertyName])));
                    }))
                    {
                        yield return vrlEntry;
                    }
                    else
                    {
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ObjectStateManager.GetObjectStateEntry(vrlEntry.Entity).ChangeState(System.Data.Entity.EntityState.Unchanged); //No changes were made so set the entity back to an Unchanged state, otherwise the timestamps might be effected
                    }
                }
            }
        }

        public DateTime GetDate()
        {
            var context = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext;
            // CurrentDateTime() is the Entity SQL canonical function, so the time comes from the
            // database server rather than the local clock.
            var query = new System.Data.Entity.Core.Objects.ObjectQuery<System.DateTime>("CurrentDateTime() ", context);

            return query.AsEnumerable().First();
        }
    }
}
