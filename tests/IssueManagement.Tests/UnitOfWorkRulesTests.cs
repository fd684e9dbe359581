using System.Collections.Generic;
using System.Linq;
using elmeTia.UnitOfWork.EntityFramework.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    public class UnitOfWorkRulesTests
    {
        private class Entity
        {
            public string Name { get; set; } = "x";
            public ICollection<int> Children { get; set; } = new HashSet<int>();
            public List<int> Loaded { get; set; } = new List<int>();
            public ICollection<int> NotLoaded { get; set; }
        }

        [Fact]
        public void NavigationPropertiesAreTheLoadedNonListCollections()
        {
            var names = new Cl_NavigationPropertyGetter().GetNavigationProperties(new Entity()).Select(p => p.Name);
            Assert.Equal(new[] { "Children" }, names);
        }
    }
}
