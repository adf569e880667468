/*
 * Shows LevelData's hints in this object's Text: the first at Start, then the next one on each
 * UpdateHint, staying on the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintManager : MonoBehaviour {
	Text hintText;
	LevelData levelData;
	int hintIndex;

	void Start () {
		hintText = GetComponent<Text> ();
		levelData = FindObjectOfType<LevelData> ();
		hintText.text = levelData.Hints [0];
	}

	public void UpdateHint () {
		if (hintIndex < levelData.Hints.Length - 1)
			hintIndex++;
		hintText.text = levelData.Hints [hintIndex];
	}
}
