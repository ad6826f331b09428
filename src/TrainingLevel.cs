/*
 * Resets a training drill in timed steps: after a short pause it moves the training character to a
 * stored spot and returns every child TrainingObject to its start position, then stops and places
 * the ball, and finally marks training as started. ResetPositions starts the coroutine by its
 * string name, so renaming ResetPositionsOrder would silently stop the reset from running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DigitalOpus.MB.Core;

public class TrainingLevel : MonoBehaviour
{
    public Transform characterPosition;
    public Transform ballPosition;
    public TrainingObject[] childObjects;
    GUIManager guiManager;

    // Start is called before the first frame update 
    void Start()
    {
        guiManager = GUIManager.instance;
        childObjects = gameObject.GetComponentsInChildren<TrainingObject>();
    }

    public void ResetPositions()
    {
        // A coroutine started by string name can also be stopped by that name, but a rename of the
        // method breaks this call without a compile error.
        StartCoroutine("ResetPositionsOrder");
    }

    public IEnumerator ResetPositionsOrder()
    {
        yield return new WaitForSeconds(0.2f);

        GameManager.instance.characterBehaviourTraining.transform.localPosition = characterPosition.localPosition;

        foreach (TrainingObject childObject in childObjects)
        {
            childObject.RestartPosition();
        }

        yield return new WaitForSeconds(0.2f);

        // The ball's velocity and spin are cleared both before and after it is moved, so no
        // leftover motion carries past the move.
        GameManager.instance.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        GameManager.instance.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        GameManager.instance.ballTrainingObject.transform.position = ballPosition.position;
        GameManager.instance.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        GameManager.instance.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

        yield return new WaitForSeconds(0.5f);

        // End-of-training coroutines are stopped before isTrainingStarted is set, so
        // TrainingObject movement and trigger checks resume only after the 0.9 seconds of waits
        // have passed.
        GameManager.instance.StopEndTrainingCoroutines();

        GameManager.instance.isTrainingStarted = true;
    }
}
