/*
 * Stores itself in the static instance field on Awake; nothing else.
 */
using UnityEngine;
using System.Xml.Serialization;

	
	public class MissionManager : MonoBehaviour {

		public static MissionManager instance;
		
		/* Awake */
		void Awake () {
			instance = this;
		}
}
