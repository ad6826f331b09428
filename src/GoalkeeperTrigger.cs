/*
 * Forwards any collider on layer 8 that enters this trigger to the assigned goalkeeper, passing
 * this trigger's ID.
 */
using UnityEngine;

public class GoalkeeperTrigger : MonoBehaviour 
{
	
	public int triggerID = 0;
	public SoccerPlayerBehaviour GoalKeeper;
	


	void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.layer == 8)
		{
			GoalKeeper.GoalKeeperTrigger(triggerID);
		}
		
	}
	
}
