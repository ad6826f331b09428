using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The Footzap chats: a contact's two messages, each answered with one of three replies.
/// </summary>
public class FootzapManager : MonoBehaviour {

	public static FootzapManager instance;

	/// <summary>
	/// Indexed by a dialog's ContactID.
	/// </summary>
	public string[] ContactName;
	public UISprite[] ContactPictures;

	/// <summary>
	/// Each reply has a text key and eight relation changes, in the order AddAllRelations reads
	/// them.
	/// </summary>
	public class Dialog
	{
		public int ContactID{ get; set; }
		public string MessageAKey{ get; set; }
		public string MessageBKey{ get; set; }
		public string AnswerA1Key{ get; set; }
		public string AnswerA2Key{ get; set; }
		public string AnswerA3Key{ get; set; }
		public string AnswerB1Key{ get; set; }
		public string AnswerB2Key{ get; set; }
		public string AnswerB3Key{ get; set; }
		public float[] RelationsA1Impact{ get; set; }
		public float[] RelationsA2Impact{ get; set; }
		public float[] RelationsA3Impact{ get; set; }
		public float[] RelationsB1Impact{ get; set; }
		public float[] RelationsB2Impact{ get; set; }
		public float[] RelationsB3Impact{ get; set; }
	}

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Builds a new list on every call. The keys follow InterviewManager's: the first dialog has
	/// no number, the others end in theirs.
	/// </summary>
	public List<Dialog> Dialogs () {

		List<Dialog> dialogs = new List<Dialog> ();

		for (int id = 0; id < 3; id++) {
			string number = id == 0 ? string.Empty : (id + 1).ToString ();
			dialogs.Add (new Dialog {
				ContactID = id,
				MessageAKey = "messageAKey" + number,
				MessageBKey = "messageBKey" + number,
				AnswerA1Key = "answerA1Key" + number,
				AnswerA2Key = "answerA2Key" + number,
				AnswerA3Key = "answerA3Key" + number,
				AnswerB1Key = "answerB1Key" + number,
				AnswerB2Key = "answerB2Key" + number,
				AnswerB3Key = "answerB3Key" + number,
				// A warm reply raises the relations, a cold one lowers them, a neutral one
				// changes little.
				RelationsA1Impact = new float[] { 0.1f, 0.05f, 0f, 0.1f, 0f, 0f, 0.05f, 0f },
				RelationsA2Impact = new float[] { 0f, 0f, 0.05f, 0f, 0f, 0.05f, 0f, 0f },
				RelationsA3Impact = new float[] { -0.1f, -0.05f, 0f, -0.1f, 0f, 0f, -0.05f, 0f },
				RelationsB1Impact = new float[] { 0.05f, 0.1f, 0f, 0.05f, 0.05f, 0f, 0f, 0.05f },
				RelationsB2Impact = new float[] { 0f, 0.05f, 0f, 0f, 0f, 0f, 0.05f, 0f },
				RelationsB3Impact = new float[] { -0.05f, -0.1f, 0f, -0.05f, -0.05f, 0f, 0f, -0.05f }
			});
		}

		return dialogs;
	}
}
