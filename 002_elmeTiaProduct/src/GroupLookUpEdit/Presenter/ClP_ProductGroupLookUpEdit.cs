using System.Linq;
using System.Reflection;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Product.Interface;
using elmeTia.Utilities;

namespace elmeTia.Product.GroupLookUpEdit.Presenter
{
	/// <summary>
	/// Klasa <c>ClP_ProductGroupLookUpEdit</c> klasa prezentera listy rozwijanej kategorii
	/// </summary>
	public class ClP_ProductGroupLookUpEdit : ClP_BaseLookUp<ClE_Group>
	{
		/// <summary>
		/// Pole obiektu interfejsu lookupu <see cref="I_ProductLookupView{T}"/>
		/// </summary>
		private readonly I_ProductLookupView<ClE_Group> vrcView;

		#region Konstruktory i destruktory

		/// <summary>
		/// Initializes a new instance of the <see cref="ClP_ProductGroupLookUpEdit"/> class.
		/// </summary>
		/// <param name="vrpView">Przekazywany interfejs kontrolki do odczytu <see cref="I_ProductLookupView{T}"/></param>
		public ClP_ProductGroupLookUpEdit(I_ProductLookupView<ClE_Group> vrpView)
			: base(vrpView)
		{
			// Kept as the product lookup interface so ShowDefaultValue can be read; the base class
			// holds the view as a plain lookup.
			this.vrcView = vrpView;
			AddColumn(GetProperty((ClE_Group p) => p.Name), "Grupa");
		}
		#endregion

		#region Przeciążenia metod z ClP_BaseLookUp<DataType>
		/// <summary>
		/// Ładowanie listy typów danych.
		/// </summary>
		public override void LoadDataSource()
		{
			// Id 0 is treated as the default entry: with ShowDefaultValue it is kept, otherwise
			// only ids of 1 and above remain. Example: ids {0, 3, 7} give {3, 7} when it is false.
			int vrlInitValue = this.vrcView.ShowDefaultValue ? 0 : 1;
			// Any negative ids are always filtered out, because the threshold is never below 0.
			this.vrcView.DataSource = Cl_GroupManager.LoadGroupDictionary(
						  Cl_Connection.Connection).Where(a => a.Id >= vrlInitValue).ToList();
		}
		#endregion

		#region Właściwości
		/// <summary>
		/// Metoda określa wybierany element jako element wyświetlany.
		/// </summary>
		protected override PropertyInfo DisplayMember
		{
			get
			{
				return GetProperty((ClE_Group a) => a.Name);
			}
		}
		/// <summary>
		/// Metoda określa wartość, która stoi za elementem.
		/// </summary>
		protected override PropertyInfo ValueMember
		{
			get { return GetProperty((ClE_Group a) => a.Id); }
		}

		/// <summary>
		/// Tekst w przypadku braku wybranego elementu.
		/// </summary>
		protected override string NullText
		{
			// Shown while no group is selected.
			get { return "Wybierz grupę"; }
		}
		
		#endregion
	}
}
