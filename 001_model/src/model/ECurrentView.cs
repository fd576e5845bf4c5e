namespace model {
	/// <summary>
	/// enum specifies the current view state of the applciation
	/// </summary>		
	public enum ECurrentView {
		/// <summary>
		/// Exterior has value 0, the default for a new field.
		/// </summary>
		eCurrentView_Exterior, 
		eCurrentView_Interior
	}
}
