/*
 * Yields the public properties whose current value is a non-string IEnumerable that is not an
 * IList, for example ClE_Buffer's HashSet. Null values never match, and each getter may be read up
 * to three times.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace elmeTia.UnitOfWork.EntityFramework.Utilities
{
	public class Cl_NavigationPropertyGetter : I_NavigationPropertyGetter
	{
		public IEnumerable<PropertyInfo> GetNavigationProperties(object vrpEntity)
		{
			var entityType = vrpEntity.GetType();

			foreach (var propertyInfo in entityType.GetProperties().Where(x => x.GetValue(vrpEntity, null) is IEnumerable && !(x.GetValue(vrpEntity, null) is string) && !(x.GetValue(vrpEntity, null) is IList))) yield return propertyInfo;
		}
	}
}
