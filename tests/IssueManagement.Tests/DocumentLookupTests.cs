using System.Linq;
using elmeTia.Document.Business;
using elmeTia.Document.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    [Collection("Database")]
    public class DocumentLookupTests
    {
        [Fact]
        public void DocumentLoadReadsOneDocumentById()
        {
            var all = new ClM_Document().DocumentLoad(new Cl_DocumentFilter()).ToList();
            Assert.NotEmpty(all);
            var one = new ClM_Document().DocumentLoad(new Cl_DocumentFilter { DocumentId = all[0].Id }).ToList();
            Assert.Equal(all[0].Id, Assert.Single(one).Id);
        }
    }
}
