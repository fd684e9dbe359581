using System.ComponentModel;

using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Product.Entity;
using elmeTia.Product.GroupLookUpEdit.Presenter;
using elmeTia.Product.Interface;

namespace elmeTia.Product.GroupLookUpEdit.View
{
	/// <summary>
	/// Comboboxa (edytor warunkowy) kategorii
	/// </summary>
	[ToolboxItem(true)]
	public class Cl_ProductGroupLookupEdit : Cl_BaseLookUpEdit<ClE_Group>, I_ProductLookupView<ClE_Group>
	{
		/// <summary>
		/// Pole pokazania wartości domyślnej
		/// </summary>
		private bool vrcShowDefaultValue;

		#region Przeciążenia metod z Cl_BaseLookUpEdit
		/// <summary>
		/// Metoda tworzy prezenter
		/// </summary>
		/// <returns>Utworzony obiekt prezentera <see cref="ClP_ProductGroupLookUpEdit"/>.</returns>
		protected override ClP_BaseLookUp<ClE_Group> CreatePresenter()
		{
			// Creates the presenter that loads the group list and reads ShowDefaultValue from this
			// control.
			return new ClP_ProductGroupLookUpEdit(this);
		}
		#endregion

		#region Właściwości
		/// <summary>
		/// Gets or sets a value indicating whether ShowDefaultValue
		/// Właściwość pozwalająca na prezentację wartości domyślnej
		/// </summary>
		[Browsable(true)]
		[Category("elmeTia - CustomerAttributes")]
		[DefaultValue(false)]
		[Description("Pokazuj wartość domyślną'")]
		public bool ShowDefaultValue
		{
			// The presenter reads this only when LoadDataSource runs, so a change takes effect on
			// the next load.
			get { return vrcShowDefaultValue; }
			set { vrcShowDefaultValue = value; }
		}
		#endregion
	}
}
