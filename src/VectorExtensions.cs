using UnityEngine;

/// <summary>
/// Ordering for cards held as Vector3 (x rank, y suit, z key), used by the hand sorts.
/// </summary>
public static class VectorExtensions {

	/// <summary>
	/// Compares x first, then y, then z, so cards sort by rank, then suit, then key.
	/// </summary>
	public static int CompareTo(this Vector3 self, Vector3 other){
		int result = self.x.CompareTo(other.x);
		if(result != 0){
			return result;
		}
		result = self.y.CompareTo(other.y);
		if(result != 0){
			return result;
		}
		return self.z.CompareTo(other.z);
	}
}
