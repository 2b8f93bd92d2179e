using UnityEngine;

namespace Mixamo {
	/// <summary>
	/// Root motion extraction type is an enumeration of the various
	/// combinations of extracted root motion axes. The maximum combination of motion is
	/// 
	/// translation in X,Y, and Z
	/// </summary>
	public enum RootMotionExtractionType {
		/// <summary>
		/// The order of these names sets their integer values, starting with None at 0; reordering
		/// changes any stored or compared values.
		/// </summary>
		None, Z, X, Y, XY, YZ, XZ, XYZ
	}

	/// <summary>
	/// Root motion rotation extraction, similar to root motion extraction type
	/// only operating for rotation extraction around a certain axis, in case
	/// of root motion some models have root motion rotation, some have just
	/// additional animaiton
	/// </summary>
	public enum RootMotionRotExtractionType { None, X, Y, Z }

}
