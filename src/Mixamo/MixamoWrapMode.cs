using UnityEngine;

namespace Mixamo {
	/// <summary>
	/// The Mixamo wrap mode for animations either Loop of ClampForever
	/// </summary>
	public enum MixamoWrapMode {

		/// <summary>
		/// Clamp forever.
		/// </summary>
		ClampForever,
		
		/// <summary>
		/// Loop.
		/// </summary>
		Loop
	}
}
