/*
 * Keeps the collected key numbers in order, duplicates included.
 */
using System.Collections.Generic;
using UnityEngine;

public class InventoryManager : MonoBehaviour {
	public List<int> keys = new List<int> ();

	public void AddKeyToInventory (int key) {
		keys.Add (key);
	}
}
