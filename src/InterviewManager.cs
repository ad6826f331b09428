/*
 * Builds a fixed list of three interview entries and hands out one at random. Each entry holds a
 * question key, three answer keys, three matching news keys and three float arrays of eight values
 * each. Awake stores the component in the static instance so other code can reach it. Interviews
 * builds a fresh list on every call by reusing one set of locals: it overwrites them and adds an
 * entry, three times over. RandomInterview calls Interviews and picks one index from that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class InterviewManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so it stays null until an InterviewManager has awoken, and a later Awake
	/// replaces it.
	/// </summary>
	public static InterviewManager instance;

	public class Interview
	{
		public int InterviewID{ get; set; }
		public string QuestionKey{ get; set; }
		public string AnswerAKey{ get; set; }
		public string AnswerBKey{ get; set; }
		public string AnswerCKey{ get; set; }
		/// <summary>
		/// Parallel to the B and C arrays. In the shown data each array holds eight values of plus
		/// or minus 0.1.
		/// </summary>
		public float[] AnswerAvaluesAdded{ get; set; }
		public float[] AnswerBvaluesAdded{ get; set; }
		public float[] AnswerCvaluesAdded{ get; set; }

		public string AnswerANewsKey{ get; set; }
		public string AnswerBNewsKey{ get; set; }
		public string AnswerCNewsKey{ get; set; }


	}



	void Awake()
	{
		instance = this;
	}

	public List<Interview> Interviews()
	{


		List<Interview> interviews = new List<Interview> ();

		// IDs start at 0 and rise by one after each added entry, so an entry's ID equals its list
		// index (0, 1, 2).
		int id = 0;
		string question = string.Empty;
		string answerA = string.Empty;
		string answerB = string.Empty;
		string answerC = string.Empty;
		float[] changeValuesA = new float[]{};
		float[] changeValuesB = new float[]{};
		float[] changeValuesC = new float[]{};

		string ansANew = string.Empty;
		string ansBNew= string.Empty;
		string ansCNew = string.Empty;


		question = "questionKey";
		answerA = "answerAKey";
		answerB = "answerBKey";
		answerC = "answerCKey";
		// A new array is allocated for each entry, so changing one entry's values never alters
		// another entry's arrays.
		changeValuesA = new float[] { 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f };
		changeValuesB = new float[] { -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f };
		changeValuesC = new float[] { 0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f };

		ansANew = "answerANewsKey";
		ansBNew = "answerBNewsKey";
		ansCNew = "answerCNewsKey";


		interviews.Add (new Interview {InterviewID = id, QuestionKey = question, AnswerAKey = answerA , AnswerBKey = answerB, AnswerCKey = answerC
		, AnswerAvaluesAdded = changeValuesA, AnswerBvaluesAdded = changeValuesB, AnswerCvaluesAdded = changeValuesC, AnswerANewsKey = ansANew, AnswerBNewsKey = ansBNew, AnswerCNewsKey = ansCNew});
		id ++;

		question = "questionKey2";
		answerA = "answerAKey2";
		answerB = "answerBKey2";
		answerC = "answerCKey2";
		changeValuesA = new float[] { 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f };
		changeValuesB = new float[] { -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f };
		changeValuesC = new float[] { 0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f };

		ansANew = "answerANewsKey2";
		ansBNew = "answerBNewsKey2";
		ansCNew = "answerCNewsKey2";

		interviews.Add (new Interview {InterviewID = id, QuestionKey = question, AnswerAKey = answerA , AnswerBKey = answerB, AnswerCKey = answerC
			, AnswerAvaluesAdded = changeValuesA, AnswerBvaluesAdded = changeValuesB, AnswerCvaluesAdded = changeValuesC, AnswerANewsKey = ansANew, AnswerBNewsKey = ansBNew, AnswerCNewsKey = ansCNew});
		id ++;

		question = "questionKey3";
		answerA = "answerAKey3";
		answerB = "answerBKey3";
		answerC = "answerCKey3";
		changeValuesA = new float[] { 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f };
		changeValuesB = new float[] { -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f };
		changeValuesC = new float[] { 0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f };

		ansANew = "answerANewsKey3";
		ansBNew = "answerBNewsKey3";
		ansCNew = "answerCNewsKey3";

		interviews.Add (new Interview {InterviewID = id, QuestionKey = question, AnswerAKey = answerA , AnswerBKey = answerB, AnswerCKey = answerC
			, AnswerAvaluesAdded = changeValuesA, AnswerBvaluesAdded = changeValuesB, AnswerCvaluesAdded = changeValuesC, AnswerANewsKey = ansANew, AnswerBNewsKey = ansBNew, AnswerCNewsKey = ansCNew});
		id ++;

		return interviews;

		}

	public Interview RandomInterview()
	{
		List<Interview> interviews = Interviews ();

		// With int arguments Random.Range excludes the upper bound, so with Count 3 it returns 0,
		// 1 or 2.
		return interviews [UnityEngine.Random.Range (0, interviews.Count)];


	}
	}
