/*
 * Watches one boundary trigger of the field for the ball and starts the matching restart on the
 * shared match manager. Any other collider is ignored, as is any entry while the match is flagged
 * as stopped. Otherwise it stores the ball's local exit position on the game manager and sets the
 * stopped flag before choosing a throw-in, goal kick, corner kick or goal by limit type. The
 * restart coroutine runs on this component through StartCoroutine.
 */
using UnityEngine;


public class FieldLimitsTrigger : MonoBehaviour {

	public enum LimitTypes {
		LateralLeste,
		LateralOeste,
		FundoNorteLeste,
		FundoNorteOeste,
		FundoSulLeste,
		FundoSulOeste,
		GolNorte,
		GolSul
	}
	
	public LimitTypes limitType;
	public Collider ballCollider;

	private GameManager gameManager;
	private MatchManager matchManager;

	void Start () {
		gameManager = GameManager.instance;
		matchManager = MatchManager.instance;
	}

	void OnTriggerEnter(Collider collider ) {		
		if( collider == ballCollider) {

			/* sai caso estiver parado */
			if(matchManager.stopedGame)
				return;

			/* guarda a posição local em que a bola saiu */
			gameManager.ballExitPosition = gameManager.ballObject.transform.localPosition;

			/* informa que temporariamente o jogo esta parado */
			matchManager.stopedGame = true;

			switch (limitType) {
				// ThrowIn places the ball at the exit position stored above, so that must be
				// recorded before this call.
				case LimitTypes.LateralLeste : StartCoroutine ( matchManager.ThrowIn("LateralLeste") );
												break;
				case LimitTypes.LateralOeste : StartCoroutine ( matchManager.ThrowIn("LateralOeste") );
												break;
				// On the north end lines a last touch by home gives a goal kick and an away touch
				// a corner; the south end lines invert this.
				case LimitTypes.FundoNorteLeste : 
												  if (matchManager.isLastTouchHome)
												  StartCoroutine ( matchManager.GoalKick("FundoNorteLeste") );
												  else
												  StartCoroutine ( matchManager.CornerKick("FundoNorteLeste") );
												  break;
				case LimitTypes.FundoNorteOeste :
												  if (matchManager.isLastTouchHome)
												  StartCoroutine ( matchManager.GoalKick("FundoNorteOeste") );
												  else
												  StartCoroutine ( matchManager.CornerKick("FundoNorteOeste") );
												  break;
				case LimitTypes.FundoSulLeste :	  if (matchManager.isLastTouchHome)
												  StartCoroutine ( matchManager.CornerKick("FundoSulLeste") );
												  else
												  StartCoroutine ( matchManager.GoalKick("FundoSulLeste") );
												  break;
				case LimitTypes.FundoSulOeste :   if (matchManager.isLastTouchHome)
												  StartCoroutine ( matchManager.CornerKick("FundoSulOeste") );
												  else
												  StartCoroutine ( matchManager.GoalKick("FundoSulOeste") 
												  );
												  break;
				// The north goal counts as a home goal, the south goal as an away goal.
				case LimitTypes.GolNorte : StartCoroutine ( matchManager.Goal(true) );
											break;
				case LimitTypes.GolSul : StartCoroutine ( matchManager.Goal(false) );
											break;
			}
		}
	}
}
