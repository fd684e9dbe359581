/*
 * Fills a price lookup with every price the active system offers, sorted by display name. The
 * lookup shows PriceName and uses the Guid string as the selected value, so that value can be
 * passed straight to Cl_PriceFactory.GetPrice.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace elmeTia.Product.Price.Presenter
{
    public class ClP_PriceLookUpEdit : ClP_BaseLookUp<I_PriceInfo>
    {
        public ClP_PriceLookUpEdit(I_BaseList<I_PriceInfo> vrpView) : base(vrpView)
        {
            AddColumn(e => e.PriceName, "Cena");
        }

        public override void LoadDataSource()
        {
            // ToList enumerates the prices once, so the lookup holds one fixed set of instances.
            vrcView.DataSource = GetPrices().ToList();
        }

        protected virtual IEnumerable<I_PriceInfo> GetPrices()
        {
            // OrderBy uses the default culture-aware string comparison.
            return (new Cl_PriceFactory()).GetPricesInformation().OrderBy(x => x.PriceName);
        }

        protected override PropertyInfo DisplayMember => GetProperty<string>(e => e.PriceName);

        protected override PropertyInfo ValueMember => GetProperty<string>(e => e.Guid);

        protected override string NullText => "<Cena>";
    }
}
