namespace FM.Common.DataModel.M96.V2009_03_18 {

	/// <summary>
	/// Ref. forskrift om IKT-standarder i helse- og omsorgssektoren
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Mrm", "2013.3.725.100")]
	public class M96 : IMessage {

		/// <summary>
		/// Default constructor
		/// </summary>
		public M96()
		{
		}
	}
}
