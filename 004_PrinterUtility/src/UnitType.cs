namespace Printer_Utility {

	/// <summary>
	/// Define unit of length
	/// </summary>
	public enum UnitType {
		/// <summary>
		/// Members take the default values 0, 1 and 2 in this order.
		/// </summary>
		mm,
		inch,
		dots,
	}
}
