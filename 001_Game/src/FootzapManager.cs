using System;
using System.Collections.Generic;
using UnityEngine;

// Placeholder until the managers issue writes it: the members its callers use.
public class FootzapManager : MonoBehaviour
{
    public static FootzapManager instance;
    public string[] ContactName;
    public UISprite[] ContactPictures;

    public class Dialog
    {
        public int ContactID { get; set; }
        public string MessageAKey { get; set; }
        public string MessageBKey { get; set; }
        public string AnswerA1Key { get; set; }
        public string AnswerA2Key { get; set; }
        public string AnswerA3Key { get; set; }
        public string AnswerB1Key { get; set; }
        public string AnswerB2Key { get; set; }
        public string AnswerB3Key { get; set; }
        public float[] RelationsA1Impact { get; set; }
        public float[] RelationsA2Impact { get; set; }
        public float[] RelationsA3Impact { get; set; }
        public float[] RelationsB1Impact { get; set; }
        public float[] RelationsB2Impact { get; set; }
        public float[] RelationsB3Impact { get; set; }
    }

    void Awake() { instance = this; }

    public List<Dialog> Dialogs() { throw new NotImplementedException(); }
}
