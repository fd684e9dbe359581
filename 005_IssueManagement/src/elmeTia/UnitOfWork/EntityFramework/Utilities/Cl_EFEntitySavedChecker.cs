/*
 * Counts an entity as saved when its int Id is above zero (0 or -1 are unsaved) or its Guid Id is
 * not Guid.Empty. Null throws ArgumentNullException; any other key type throws ArgumentException.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;

namespace elmeTia.UnitOfWork.EntityFramework.Utilities
{
	public class Cl_EFEntitySavedChecker : I_EntitySavedChecker
	{
		public bool IsEntitySaved(object vrpObject)
		{
			if (vrpObject == null) throw new ArgumentNullException("vrpObject");

			if (vrpObject is I_Identifiable<int>) return (vrpObject as I_Identifiable<int>).Id > 0;

			if (vrpObject is I_Identifiable<Guid>) return (vrpObject as I_Identifiable<Guid>).Id != Guid.Empty;

			throw new ArgumentException("Nieobsługiwany typ identyfikatora encji");
		}
	}
}
