using UnityEngine.UI;
using UnityEngine;
using System.Collections;

	public class MatchManager : MonoBehaviour {

		public static MatchManager instance;
		public Transform[] CornersPosition;
		public Transform[] GoalKickPosition;

		// variaveis de scoreboard
		public int homeScore = 0;
		public int awayScore = 0;
		public int homeShoots = 0;
		public int awayShoots = 0;
		public int homePasses = 0;
		public int awayPasses = 0;
		public int homeCorner = 0;
		public int awayCorner = 0;
		public int homePosesion = 0;
		public int awayPosesion = 0;
		public int characterGoals = 0;
		public int characterGoalsCon = 0;
		public int characterGoalsPro = 0;
		// -- tempo de jogo
		/*
		 * Periodo 0 - pre-jogo e 1° tempo
		 * Periodo 1 - intervalo e 2° tempo
		 * Periodo 2 - jogo finalizado (ou prorrogação, se empate na copa)
		 * Periodo 3 - prorrogação finalizada
		 * Periodo 4 - jogo finalizado após a prorrogação
		 */
		public int currentPeriod = 0;
		public int currentPeriodTime;
		public bool isExtraTime=false;

		//variaveis de controle da partida
		public bool stopedGame = false;
		public bool isLastTouchHome = false;
		public bool isLastTouchCharacter = false;
		public string lastTouchObjective;
		public GameObject selectedPlayer;
		public string teamKickOff;

		// referencia de outras classes
		private GameManager gameManager;
		private GUIManager guiManager;
		private DataManager dataManager;
		private AudioManager audioManager;

		/* Awake */
		void Awake () {
			instance = this;
		}

		/* Use this for initialization */
		void Start () {
			teamKickOff = "Home";
			// instacia da outras classes
			gameManager = GameManager.instance;
			guiManager = GUIManager.instance;
			dataManager = DataManager.instance;
			audioManager = AudioManager.instance;
			// temporario para testes >
			currentPeriodTime=600;
		}
	
		/* Update is called once per frame */
		void Update () {
			// The camera follows whichever side the player's team is on this match, away or home.
			if(gameManager.currentAwayTeam == dataManager.PlayerTeamID()){
			if(gameManager.isMatchPlaying){

				// Camera target sits at the midpoint between the character and the ball on x,
				// pushed back by half their distance so both stay in view.
				float cameraX = 4.5f 
					+ ((gameManager.ballObject.transform.position.x < gameManager.characterBehaviourAway.transform.position.x) ? gameManager.ballObject.transform.position.x : gameManager.characterBehaviourAway.transform.position.x)
					+ Mathf.Abs(gameManager.characterBehaviourAway.transform.position.x - gameManager.ballObject.transform.position.x)/2
					- gameManager.cameraParentOffset.x
					+ (gameManager.characterBehaviourAway.transform.position - gameManager.ballObject.transform.position).magnitude/2;

				// Height rises with the character-to-ball distance; this branch uses half the
				// distance, the home branch a quarter.
				float cameraY = 14.5f
					+ (gameManager.characterBehaviourAway.transform.position - gameManager.ballObject.transform.position).magnitude/2;

				float cameraZ = ((gameManager.ballObject.transform.position.z < gameManager.characterBehaviourAway.transform.position.z) ? gameManager.ballObject.transform.position.z : gameManager.characterBehaviourAway.transform.position.z)
					+ Mathf.Abs(gameManager.characterBehaviourAway.transform.position.z - gameManager.ballObject.transform.position.z)/2
					- gameManager.cameraParentOffset.z;

				// Moves the camera rig a fraction of the way to the target each frame (2 ×
				// deltaTime), so it eases toward the point between the character and the ball
				// instead of jumping.
				Camera.main.transform.parent.transform.position = Vector3.Lerp(Camera.main.transform.parent.transform.position, new Vector3(cameraX, cameraY, cameraZ), 2f*Time.deltaTime);
			}}else{
			// Same camera follow as above, but for the home character.
			if(gameManager.isMatchPlaying){
				
				float cameraX = 4.5f 
					+ ((gameManager.ballObject.transform.position.x < gameManager.characterBehaviourHome.transform.position.x) ? gameManager.ballObject.transform.position.x : gameManager.characterBehaviourHome.transform.position.x)
					+ Mathf.Abs(gameManager.characterBehaviourHome.transform.position.x - gameManager.ballObject.transform.position.x)/2
					- gameManager.cameraParentOffset.x
					+ (gameManager.characterBehaviourHome.transform.position - gameManager.ballObject.transform.position).magnitude/2;
				
				float cameraY = 14.5f
					+ (gameManager.characterBehaviourHome.transform.position - gameManager.ballObject.transform.position).magnitude/4;
				
				float cameraZ = ((gameManager.ballObject.transform.position.z < gameManager.characterBehaviourHome.transform.position.z) ? gameManager.ballObject.transform.position.z : gameManager.characterBehaviourHome.transform.position.z)
					+ Mathf.Abs(gameManager.characterBehaviourHome.transform.position.z - gameManager.ballObject.transform.position.z)/2
					- gameManager.cameraParentOffset.z;
				
				Camera.main.transform.parent.transform.position = Vector3.Lerp(Camera.main.transform.parent.transform.position, new Vector3(cameraX, cameraY, cameraZ), 2f*Time.deltaTime);
			}}
		}

		/* main game loop */
		public void PlayMatch () {
			// log para analytic
			google.service.game.FirebaseAnalytic.Instance().logEvent("start_match","{\"name\":\""+dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"")+"\"}");
			/* inicia partida no periodo 1 */
			StartPeriod();
			isExtraTime = false;
			teamKickOff = "Home";
			// Only the d-pad of the side the player's team is on stays registered, so input drives
			// that character alone.
			if(gameManager.currentAwayTeam == dataManager.PlayerTeamID()){
				ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad>());
				ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
			    ETCSingleton<ETCInput>.instance.RegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad>());
			}else{
				ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad>());
				ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
				ETCSingleton<ETCInput>.instance.RegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad>());
			}
		}

		/// <summary>
		/// Set currentPeriodTime before calling, since MatchTime and the character's playing
		/// time are both taken from it.
		/// </summary>
		public void StartPeriod() {
			
			gameManager.MatchTime = currentPeriodTime;
			// Playing time left for the player's character over both halves, from energy; e.g. 600
			// s per half and energy 0.75 gives 1200 - 900 - 1 = 299.
			gameManager.PlayerTimeToPlay = (currentPeriodTime*2) - Mathf.RoundToInt(dataManager.PlayerEnergy()*currentPeriodTime*2) -1;
			
			/* inicia a contagem do relógio */
			if(!isExtraTime)
			StartCoroutine(gameManager.RunTimer());

			/* toca apito de inicio de jogo */
			audioManager.ApitoLongoAudioSourceActive(true);
			
			/* atualiza scoreboard */
			guiManager.UpdateMatchScoreboard();
			
			/* mostra interface de partida */
			if(gameManager.Substituited){
				guiManager.ShowGUI(GameState.WatchGame);
			}else{
			   guiManager.ShowGUI(GameState.MatchPlay);
			}
			
			/* inicia a partida, reset de posição dos jogadores, etc. */
			gameManager.StartMatch();
			
			/* posição inicial da bola */
			gameManager.BallPosition(gameManager.ballInitialPosition);
			
			Debug.Log(gameManager.PlayerTimeToPlay);
			
			/* informa que pode jogar */
			gameManager.isMatchPlaying = true;
			
			/* stopedGame desliga o climer temporáriamente, quando liga controle dos players é acionado */
			stopedGame = true;
			
			// Play stays frozen (stopedGame) for two seconds after kick-off, then StopedGameEnable
			// releases it.
			StartCoroutine(StopedGameEnable());
			gameManager.PlayersStartPosition();
		}

		/* Metodo que finaliza o periodo caso haja termino ou intervalo de tempo; periodo após o incremento:
		 * 1 - primeiro tempo finalizado
		 * 2 - segundo tempo finalizado (ou empate de copa: prorrogação)
		 * 3 - prorrogação finalizada
		 * 4 - partida finalizada (chamada recursiva) */
		public void EndPeriod() {

			/* informa termino do periodo */
			currentPeriod++;
			gameManager.isMatchPlaying=false;
			stopedGame = true;

			/* reset da partida */
			gameManager.ResetCameraParentPosition();

			/* toca apito longo de término de período */
			audioManager.ApitoDuploAudioSourceActive(true);
			
			/* caso estiver finalizando o 1 tempo */
			if(currentPeriod==1){
				teamKickOff = "Away";
			}
			
			/* caso finalizado o 2 tempo, exibe tela de final da partida */
			if(currentPeriod==2){
				// currentPeriod is already incremented above, so 2 here means the second half has
				// just ended.
				teamKickOff = "Home";
				
				/* grava resultado parcial ou final dependendo de ser match normal ou de copa */
				if(!gameManager.isCurrentCupMatch){
					/* guarda o resultado da partida no gamemanager e atualiza data de joagr a partida no próximo dia util */
					PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
					PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
					PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
				}else{
					PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
					PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
					PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
					PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "HomeTeamID", gameManager.currentHomeTeam);
					PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "AwayTeamID", gameManager.currentAwayTeam);
					/* verifica se o resultado esta empatado, caso empatado faz extra time */
					int league = dataManager.PlayerLeagueID();
					int match = 0;
					int nextMatch = 0;
					// Matches 0-3 and 4-7 pair up four apart (e.g. 1 and 5), 8-9 and 10-11 two
					// apart (e.g. 9 and 11); anything from 12 on uses 12 and 13.
					if(gameManager.currentMatchID<4){
						match=gameManager.currentMatchID;
						nextMatch=gameManager.currentMatchID+4;
					}else if(gameManager.currentMatchID<8){
						match=gameManager.currentMatchID-4;
						nextMatch=gameManager.currentMatchID;
					}else if(gameManager.currentMatchID<10){
						match=gameManager.currentMatchID;
						nextMatch=gameManager.currentMatchID+2;
					}else if(gameManager.currentMatchID<12){
						match=gameManager.currentMatchID-2;
						nextMatch=gameManager.currentMatchID;
					}else{
						match=12;
						nextMatch=13;
					}
					// A result of 999 from GetWinnerTeamID means no winner across the pair of
					// legs; the early return skips bonus and new day, which are handled once extra
					// time ends.
					if(dataManager.GetWinnerTeamID(league, match, nextMatch)==DataManager.NoTeam){
					    isExtraTime = true;
						return;
					}
				}
				/* paga o bonus ao jogador */
				CalculateBonusToPay();
				/* pula para o próximo dia */
				DataManager.instance.NewDay();
				/* sortei e aplica energia ao jogador - saindo do estadio */
				PlayerPrefs.SetInt("energy-to-add", 1);
			}
			
			/* finaliza jogo pois é um tempo adicional (extra time - partidas de mata mata que acabam em empate) */
			if(currentPeriod==3){
				
				/* guarda o resultado da partida no gamemanager e atualiza data de joagr a partida no próximo dia util */
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "HomeTeamID", gameManager.currentHomeTeam);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "AwayTeamID", gameManager.currentAwayTeam);
				/* exibe tela de fim de partida */
				guiManager.ShowGUI(GameState.MatchEnd);
				/* chama EndPeriod novamente setando periodo para "4"(fim de partida) */
				EndPeriod();
				/* zera flag de tempo extra */
				isExtraTime = false;
				
				/* atualiza stat que ficará guardado no array de time */
				guiManager.MatchStatsUpdate();
				
				/* informa que nao pode mais jogar */
				gameManager.SoccerMatch.SetActive(false);
				// MatchPeriod is cleared so the next match starts again from period zero.
				gameManager.MatchPeriod = 0;
				/* paga o bonus ao jogador */
				CalculateBonusToPay();
				/* pula para o próximo dia */
				DataManager.instance.NewDay();
				/* sortei e aplica energia ao jogador - saindo do estadio */
				PlayerPrefs.SetInt("energy-to-add", 1);
			}
		}
		/* ------------------------------ Stopped Game Actions ------------------------ */

		/* Hit Goal */
		public IEnumerator Goal (bool isHome) {
			
			/* toca som de comemoração de gol */
			audioManager.ApitoLongoAudioSourceActive(true);
			
			/* mostra tela de comemoração de gol */
			guiManager.ShowGUI(GameState.GoalCelebration);

			// The character scores when its touch was the last one and the goal is for its side.
			if(isLastTouchCharacter && isLastTouchHome == isHome){
				characterGoals = characterGoals + 1;
				dataManager.AddPlayerGoals(1);
				google.service.game.FirebaseAnalytic.Instance().logEvent("player_goal","{\"name\":\""+dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"")+"\"}");

			}

			/* descobre quem marcou e depois convercte para placar entre home/away */
			if(isHome) {
				/* gol do time home, toca som de torcida */
				google.service.game.FirebaseAnalytic.Instance().logEvent("goal_home","{\"name\":\""+dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"")+"\"}");
				homeScore = homeScore + 1;
				teamKickOff = "Away";
				audioManager.TorcidaGolAudioSourceActive(true);
			} else {
				/* gol do time away, abaixa o som da torcida */
				google.service.game.FirebaseAnalytic.Instance().logEvent("goal_away","{\"name\":\""+dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"")+"\"}");
				awayScore = awayScore + 1;
				teamKickOff = "Home";
				StartCoroutine(audioManager.TorcidaLoopAudioSourceVolumeDown());
			}
			/* verifica quantos gols o time consediu na partida */
			if(gameManager.currentAwayTeam == dataManager.PlayerTeamID()){
				if(isHome) {
					characterGoalsCon = characterGoalsCon + 1;
				}else {
					characterGoalsPro = characterGoalsPro + 1;
				}
			}else if(gameManager.currentAwayTeam != dataManager.PlayerTeamID()){
				if(isHome) {
					characterGoalsPro = characterGoalsPro + 1;
				}else {
					characterGoalsCon = characterGoalsCon + 1;
				}	
			}

			/* atualiza placar de gols da partida */
			guiManager.UpdateMatchScoreboard();

			/* espera antes da saida de bola */
			yield return new WaitForSeconds(3f);
			
			/* posiciona a bola no local de saida e os jogadores nas posições iniciais */
			gameManager.BallPosition(gameManager.ballInitialPosition);
			gameManager.PlayersStartPosition();
			
			// In extra time the first goal ends the match, so the period closes right away instead
			// of restarting play.
			if(isExtraTime){
				EndPeriod();
			}else{
			
				/* espera antes de reativar o jogo */
				yield return new WaitForSeconds(3f);
				
				/* reativa o jogo */
				stopedGame = false;
				
				/* toca apito de saida de bola */
				audioManager.ApitoLongoAudioSourceActive(true);
			}
			// Scoreboard is refreshed again after the wait, once the period may have changed.
			guiManager.UpdateMatchScoreboard();
		}

		/* Corner kick */
		public IEnumerator CornerKick (string canto) {

			/* toca apito para indicar inicio do corner */
			audioManager.ApitoLongoAudioSourceActive(true);

			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(2f);

			// Only four corner names are handled; any other string leaves selectedPlayer as it
			// was, and it is used below.
			if(canto == "FundoSulOeste"){
				gameManager.BallPosition(CornersPosition[0].localPosition);

				/* coloca os jogadores dos dois times em suas posições defensivos */
				gameManager.PlayersStopedBallPosition();

				/* posiciona o player da vez */
				gameManager.AwayTeam[5].transform.position = CornersPosition[0].position + new Vector3(-0.2f, 0.66f, -0.2f);
				selectedPlayer = gameManager.AwayTeam[5];
				awayCorner += 1;
			}else if(canto == "FundoSulLeste"){
				gameManager.BallPosition(CornersPosition[1].localPosition);

				/* coloca os jogadores dos dois times em suas posições defensivos */
				gameManager.PlayersStopedBallPosition();

				/* posiciona o player da vez */
				gameManager.AwayTeam[4].transform.position = CornersPosition[1].position + new Vector3(0.2f, 0.66f, -0.2f);
				selectedPlayer = gameManager.AwayTeam[4];
				awayCorner += 1;
			}else if(canto == "FundoNorteLeste"){
				gameManager.BallPosition(CornersPosition[2].localPosition);

				/* coloca os jogadores dos dois times em suas posições defensivos */
				gameManager.PlayersStopedBallPosition();

				/* posiciona o player da vez */
				gameManager.HomeTeam[5].transform.position = CornersPosition[2].position + new Vector3(-0.2f, 0.66f, 0.2f);
				selectedPlayer = gameManager.HomeTeam[5];
				homeCorner += 1;
			}else if(canto == "FundoNorteOeste"){
				gameManager.BallPosition(CornersPosition[3].localPosition);

				/* coloca os jogadores dos dois times em suas posições defensivos */
				gameManager.PlayersStopedBallPosition();

				/* posiciona o player da vez */
				gameManager.HomeTeam[4].transform.position = CornersPosition[3].position + new Vector3(0.2f, 0.66f, 0.2f);
				selectedPlayer = gameManager.HomeTeam[4];
				homeCorner += 1;
			}

			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(3f);

			/* faz a cobrança do escanteio */
			selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeCorner();

			/* reativa o jogo */
			stopedGame = false;
		}
		
		/* Goal Kick */
		public IEnumerator GoalKick (string canto) {

			/* toca apito para indicar inicio do tiro de meta */
			audioManager.ApitoLongoAudioSourceActive(true);

			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(2f);
			
			if(canto == "FundoSulOeste"){
				gameManager.BallPosition(GoalKickPosition[0].localPosition);

				/* posiciona o player da vez */
				gameManager.HomeTeam[0].transform.position = GoalKickPosition[0].position + new Vector3(0f, 0.66f, -0.2f);
				selectedPlayer = gameManager.HomeTeam[0];
			}else if(canto == "FundoSulLeste"){
				/* posiciona a bola */
				gameManager.BallPosition(GoalKickPosition[1].localPosition);
				
				/* posiciona o player da vez */
				gameManager.HomeTeam[0].transform.position = GoalKickPosition[1].position + new Vector3(0f, 0.66f, -0.2f);
				selectedPlayer = gameManager.HomeTeam[0];
			}else if(canto == "FundoNorteLeste"){
				/* posiciona a bola */
				gameManager.BallPosition(GoalKickPosition[2].localPosition);
				
				/* posiciona o player da vez */
				gameManager.AwayTeam[0].transform.position = GoalKickPosition[2].position + new Vector3(0f, 0.66f, 0.2f);
				selectedPlayer = gameManager.AwayTeam[0];	
			}else if(canto == "FundoNorteOeste"){
				/* posiciona a bola */
				gameManager.BallPosition(GoalKickPosition[3].localPosition);

				/* posiciona o player da vez */
				gameManager.AwayTeam[0].transform.position = GoalKickPosition[3].position + new Vector3(0f, 0.66f, 0.2f);
				selectedPlayer = gameManager.AwayTeam[0];
			}

			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(3f);
			
			/* faz a cobrança do tiro de meta */
			selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeGoalKick();
			
			/* reativa o jogo */
			stopedGame = false;
		}

		/* Throw in */
		public IEnumerator ThrowIn(string lado){

			/* toca apito para indicar inicio do lateral */
			audioManager.ApitoLongoAudioSourceActive(true);
			
			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(2f);

			/* posiciona a bola */
			gameManager.BallPosition(new Vector3(gameManager.ballExitPosition.x, gameManager.ballInitialPosition.y, gameManager.ballExitPosition.z));
			
			/* posiciona os players dos dois times, deixando um deles na lateral que a bola saiu */
			gameManager.PlayersStopedBallPosition();

			/* posiciona o player da vez menos eu */
			if(lado == "LateralOeste"){
				if(isLastTouchHome){
					// Uses localPosition with the saved local exit point, unlike corners and goal
					// kicks, which use world positions.
					gameManager.AwayTeam[5].transform.localPosition = new Vector3(gameManager.ballExitPosition.x, gameManager.ballInitialPosition.y + 0.12f, gameManager.ballExitPosition.z) + new Vector3(-0.1f, 0.66f, 0);
					selectedPlayer = gameManager.AwayTeam[5];
				}else{
					gameManager.HomeTeam[4].transform.localPosition = new Vector3(gameManager.ballExitPosition.x, gameManager.ballInitialPosition.y + 0.12f, gameManager.ballExitPosition.z) + new Vector3(-0.1f, 0.66f, 0);
					selectedPlayer = gameManager.HomeTeam[4];
				}
			}else{
				if(isLastTouchHome){
					gameManager.AwayTeam[4].transform.localPosition = new Vector3(gameManager.ballExitPosition.x, gameManager.ballInitialPosition.y + 0.12f, gameManager.ballExitPosition.z) + new Vector3(0.1f, 0.66f, 0);
					selectedPlayer = gameManager.AwayTeam[4];
				}else{
					gameManager.HomeTeam[5].transform.localPosition = new Vector3(gameManager.ballExitPosition.x, gameManager.ballInitialPosition.y + 0.12f, gameManager.ballExitPosition.z) + new Vector3(0.1f, 0.66f, 0);
					selectedPlayer = gameManager.HomeTeam[5];
				}
			}

			/* aguare antes de começar a cobrança */
			yield return new WaitForSeconds(3f);

			/* faz a cobrança do lateral */
			selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeThrowIn();

			/* reativa o jogo */
			stopedGame = false;
		}

		/* ------------------------------ Stopped Game Actions ------------------------ */

		public void ResetMatch() {
			/* variaveis de scoreboard */
			homeScore = 0;
			awayScore = 0;
			homeShoots = 0;
			awayShoots = 0;
			homePasses = 0;
			awayPasses = 0;
			homeCorner = 0;
			awayCorner = 0;
			homePosesion = 0;
			awayPosesion = 0;
			currentPeriod = 0;
			characterGoalsCon = 0;
			characterGoalsPro = 0;
			characterGoals = 0;
			gameManager.Substituited = false;
		}

		/// <summary>
		/// Bonus is goals × goal bonus, plus the defense bonus for no goals against, plus the win
		/// bonus if goals for exceed goals against; e.g. 2 goals × 100, a clean sheet worth 50 and
		/// a 2-0 win worth 200 pay 450.
		/// </summary>
		public void CalculateBonusToPay () {

			int playerBonusToPay = characterGoals * dataManager.PlayerGoalBonus();
			if(characterGoalsCon == 0)
				playerBonusToPay = playerBonusToPay + dataManager.PlayerDefenseBonus();

			if(characterGoalsPro > characterGoalsCon)
				playerBonusToPay = playerBonusToPay + dataManager.PlayerWinBonus();

			/* guarda o bonus a ser pago */
			dataManager.SetBonusToPay(playerBonusToPay);
		}

		/* temporario para reabilitar o STOPPED GAME depois que o lateral, falta ou escanteio for cobrado */
		public IEnumerator StopedGameEnable () {
			yield return new WaitForSeconds(2);
			stopedGame = false;
		}
}
