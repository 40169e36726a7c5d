using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds a child at any depth by name, the nearest level first; null when there is none.
/// </summary>
public static class TransformDeepChildExtension {

	public static Transform FindDeepChild(this Transform aParent, string aName){
		Queue<Transform> queue = new Queue<Transform>();
		queue.Enqueue(aParent);
		while (queue.Count > 0) {
			Transform c = queue.Dequeue();
			foreach (Transform child in c) {
				if (child.name == aName)
					return child;
				queue.Enqueue(child);
			}
		}
		return null;
	}
}
