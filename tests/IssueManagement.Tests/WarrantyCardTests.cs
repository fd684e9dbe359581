using System;
using System.Linq;
using elmeTia.Utilities.User.Interface;
using inWarrantyCard.Container;
using inWarrantyCard.WarrantyCard;
using Xunit;

namespace IssueManagement.Tests
{
    public class WarrantyCardTests
    {
        private class User : I_User
        {
            public int Id => 3;
            public string FirstName => "Anna";
            public string LastName => "Nowak";
            public string FullName => "Anna Nowak";
        }

        private static Cl_WarrantyContainer Card(int vrpOrder)
        {
            var vrlCard = new Cl_WarrantyContainer(10, "FS 1/2024", 7, new DateTime(2024, 3, 1));
            var vrlLine = new Cl_WarrantyLineContainer(20, 30, 2, "Producent", "5900000000001", "TV-1", "Telewizor", null, vrpOrder);
            vrlLine.AddSerialNumber("A1");
            vrlLine.AddSerialNumber("A2");
            vrlCard.AddWarrantyLine(vrlLine);
            return vrlCard;
        }

        [Fact]
        public void ALineWithoutOrderIsRefused()
        {
            var vrlError = Assert.Throws<ArgumentException>(() => new Cl_WarrantyCardMapper().MapWarrantyCard(Card(0), new User()));
            Assert.Equal("Należy ustawić pole order.", vrlError.Message);
        }

        [Fact]
        public void TheCardCarriesItsLinesSerialsAndInsertingUser()
        {
            var vrlWarranty = new Cl_WarrantyCardMapper().MapWarrantyCard(Card(1), new User());

            Assert.True(vrlWarranty.Active);
            Assert.Equal("Anna Nowak", vrlWarranty.UserNameInsert);
            var vrlLine = vrlWarranty.WarrantyLineList.Single();
            Assert.Equal(1, vrlLine.Order);
            Assert.Equal(new[] { "A1:1", "A2:2" }, vrlLine.SerialNumberList.Select(s => s.SerialNumber + ":" + s.Order));
        }
    }
}
