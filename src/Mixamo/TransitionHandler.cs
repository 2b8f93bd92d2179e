using UnityEngine;

namespace Mixamo {
	/// <summary>
	/// Transition handler specifies whether a certain state transition should
	/// be performed, this works when StateMachine algorithm is integrated
	/// with certain system of transitions.
	/// </summary>
	public interface TransitionHandler {
		
		/// <summary>
		/// Returns the control params that reflect the different keys
		/// pressed or released
		/// </summary>
		/// <returns>The controls.</returns>
		string[] KeyControls();
		
		/// <summary>
		/// Canperform returns whether transition on the guard of source to destination
		/// from current source to destination should be performed or not
		/// (i.e. will transition from walk state to run state).
		/// </summary>
		/// <returns><c>true</c>, if transition should be performed, <c>false</c> otherwise.</returns>
		/// <param name="guard">Guard.</param>
		/// <param name="source">Source.</param>
		/// <param name="destination">Destination.</param>
		bool CanTransitionTo(string guard, string source, string destination);
		
	}
}
