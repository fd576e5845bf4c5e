namespace model {
	/// <summary>
	///  enum specifies the customization currently associated with the cofigurator
	/// </summary>
	public enum ECurrentCustomization {
		/// <summary>
		/// Order follows the customization steps; Done comes last.
		/// </summary>
		eCurrentCustomization_Variants, eCurrentCustomization_Alloys, 
			eCurrentCustomization_Colors, eCurrentCustomization_Accessories,
			eCurrentCustomization_Done}
	
}
