using UnityEngine;

/// <summary>
/// Animation information, some of it possibly usefull to change in
/// runtime.
/// </summary>
public interface AnimationInfo {
	
	/// <summary>
	/// Gets the blend info for a given parameter of the controller.
	/// </summary>
	/// <returns>The blend info.</returns>
	/// <param name="control_param">The controll parameter for which the
	/// blend data is retrieved.
	/// </param>
	BlendInfo GetBlendInfo(string control_param);
	
}

/// <summary>
/// Blend time data, simplifies blend time outside of animation package
/// </summary>
public struct BlendInfo {
	/// <summary>
	/// Weight and index are whole numbers while time is fractional.
	/// </summary>
	public int weight;
	public float time;
	public int index;	
}
