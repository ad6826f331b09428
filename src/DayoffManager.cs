using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The day-off choices of the day-off menu, ids 0 to 10 as ClickManager passes them.
/// </summary>
public class DayoffManager : MonoBehaviour {

	public static DayoffManager instance;

	/// <summary>
	/// RelationsImpact holds eight changes, in the order AddAllRelations reads them.
	/// </summary>
	public class Dayoffdialog
	{
		public int DayoffID{ get; set; }
		public float[] RelationsImpact{ get; set; }
	}

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Builds a new list on every call; the id of an entry is its index.
	/// </summary>
	public List<Dayoffdialog> Dayoffdialogs () {

		List<Dayoffdialog> dayoffdialogs = new List<Dayoffdialog> ();

		float[][] impacts = new float[][] {
			new float[] { 0.10f, 0f, 0.05f, 0.10f, 0f, 0f, 0.05f, 0f },
			new float[] { 0f, 0.10f, 0f, 0.05f, 0.05f, 0f, 0f, 0.05f },
			new float[] { 0.05f, 0.05f, 0.10f, 0f, 0f, 0.05f, 0f, 0f },
			new float[] { 0f, 0f, 0.05f, 0.10f, 0.10f, 0f, 0f, 0f },
			new float[] { 0.05f, 0f, 0f, 0f, 0.05f, 0.10f, 0.05f, 0f },
			new float[] { 0f, 0.05f, 0f, 0.05f, 0f, 0.05f, 0.10f, 0f },
			new float[] { 0.10f, 0.05f, 0f, 0f, 0f, 0f, 0f, 0.10f },
			new float[] { 0f, 0f, 0.10f, 0f, 0.05f, 0f, 0.05f, 0.05f },
			new float[] { 0.05f, 0.10f, 0.05f, 0f, 0f, 0f, 0f, 0f },
			new float[] { 0f, 0f, 0f, 0.05f, 0.10f, 0.05f, 0f, 0.05f },
			// Day off 10 skips the day off, so it changes no relation.
			new float[] { 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f }
		};

		for (int id = 0; id < impacts.Length; id++) {
			dayoffdialogs.Add (new Dayoffdialog { DayoffID = id, RelationsImpact = impacts[id] });
		}

		return dayoffdialogs;
	}
}
