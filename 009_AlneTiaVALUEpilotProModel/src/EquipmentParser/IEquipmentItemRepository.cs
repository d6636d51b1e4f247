using System.Collections.Generic;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// An <see cref="IEquipmentItemRepository"/> locates
	/// <see cref="EquipmentItem"/>s.
	/// </summary>
	public interface IEquipmentItemRepository
	{
		/// <summary>
		/// Gets all <see cref="EquipmentItem"/>s.
		/// </summary>
		/// <returns>
		/// An <see cref="IList{T}"/> with all <see cref="EquipmentItem"/>s.
		/// </returns>
		IList<EquipmentItem> FindAll();

		/// <summary>
		/// Finds a specific <see cref="EquipmentItem"/>.
		/// </summary>
		/// <param name="id">
		/// A <see cref="string"/> that represents the id of the <see cref="EquipmentItem"/>.
		/// </param>
		/// <returns>
		/// The <see cref="EquipmentItem"/> if found; otherwise, <c>null</c>.
		/// </returns>
		EquipmentItem FindById(string id);
	}
}
