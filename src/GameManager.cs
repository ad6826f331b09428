using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    private GUIManager guiManager;
    private EffectsManager effectsManager;
    private MissionManager missionManager;
    private DataManager dataManager;
    private AdsManager adsManager;
    private SoomlaManager soomlaManager;
    private DayoffManager dayoffManager;
    private MatchManager matchManager;
    private AudioManager audioManager;
    // 참조할 객체(게임 오브젝트 등)들을 정의합니다.
    public GameObject[] Cenarios;
    public GameObject SoccerMatch;
    public GameObject[] HomeTeam; 
    public GameObject[] AwayTeam; 
    public GameObject AwayLeft; 
    public GameObject AwayRight; 
    public GameObject HomeLeft; 
    public GameObject HomeRight; 
    public SoccerPlayerBehaviour characterBehaviour;
    public SoccerPlayerBehaviour characterBehaviourAway;
    public SoccerPlayerBehaviour characterBehaviourHome; 
    public GameObject characterBehaviourTraining; 
    public GameObject ballObject; 
    public Vector3 ballInitialPosition; 
    public Vector3 ballExitPosition; 
    public Material HomeMaterialCorA; 
    public Material HomeMaterialCorB; 
    public Material HomeMaterialCorC; 
    public Material AwayMaterialCorA; 
    public Material AwayMaterialCorB; 
    public Material AwayMaterialCorC;
    public Color[] TeamMaterialCorA;
    public Color[] TeamMaterialCorB;
    public Color[] TeamMaterialCorC;
    public string[] TeamStadiumName;
    public GameObject SelectUniformsObject;
    public InterviewManager.Interview currentInterview;
    public Vector3 cameraParentOffset;
    // 게임을 위한 현재 상태 정보들을 저장합니다.
    public int currentHomeTeam;
    public int currentAwayTeam;
    public int currentMatchID;
    public int currentLeagueID;
    // 컵 대회의 여부를 확인하기 위한 bool 변수입니다.
    public bool isCurrentCupMatch;
    public GameObject CustomCharacterObject;
    public Material StadiumMaterialA; 
    public Material StadiumMaterialB; 
    public Material StadiumMaterialC; 
    public GameObject FansObject;
    public GameObject StadiumFireworksObject;
    public GameObject[] PlayerBodies;
    public GameObject[] PlayerHairs;
    public GameObject[] PlayerShoes; 
    public bool isMatchPlaying;
    public int MatchTime; 
    public int MatchPeriod;
    public int PlayerTimeToPlay;
    public bool Substituited;

    // 트레이닝 관련 변수들을 저장합니다.
    public int TrainingTime;
    public bool isTrainingStarted;
    public int currentTraining;
    public int currentTrainingPoints;
    public int currentTrainingRound;
    public GameObject[] trainingALevels; 
    public GameObject[] trainingBLevels; 
    public GameObject[] trainingCLevels; 
    public GameObject TrainingParentObject; 
    public GameObject ballTrainingObject; 
    public class ContractInfo {

        public ContractInfo() {}

        public string TeamName { get; set; }
        public int TeamID { get; set; }
        public string LeagueName { get; set; }
        public int LeagueID { get; set; }
        public int Salary { get; set; }
        public int GoalBonus { get; set; }
        public int WinBonus { get; set; }
        public int DefenseBonus { get; set; }
        public int LeagueBonus { get; set; }
        public int CupBonus { get; set; }
        public int WorldBonus { get; set; }
    }

    public List<ContractInfo> ContractInfos = new List<ContractInfo>();
    private int ContractCount;
    private int hairCount;
    private int bodyCount;
    private int bootsCount;
    public List<int> TeamContractAID = new List<int>();
    public List<int> TeamContractBID = new List<int>();
    public List<int> TeamContractCID = new List<int>();
    public List<int> TeamContractDID = new List<int>();
    public List<int> TeamContractEID = new List<int>();
    public List<int> LeagueContractID = new List<int>();

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        ballInitialPosition = ballObject.transform.localPosition;
        dataManager = DataManager.instance;
        guiManager = GUIManager.instance;
        effectsManager = EffectsManager.instance;
        missionManager = MissionManager.instance;
        adsManager = AdsManager.instance;
        soomlaManager = SoomlaManager.instance;
        dayoffManager = DayoffManager.instance;
        matchManager = MatchManager.instance;
        audioManager = AudioManager.instance;
        cameraParentOffset = ballObject.transform.position - Camera.main.transform.parent.transform.position;
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
        StartCoroutine(DisableInitialObjects());
        google.service.game.FirebaseAnalytic.Instance().setAnalyticsCollectionEnabled(true);
        google.service.game.FirebaseAnalytic.Instance().logEvent("game_start", "{\"success\":\"true\"}");
    }

    /// <summary>
    /// Waits 0.1 s before hiding the match and training objects, so their own Start methods run
    /// first while they are still active.
    /// </summary>
    public IEnumerator DisableInitialObjects(){
        yield return new WaitForSeconds(0.1f);
        SoccerMatch.SetActive(false);
        DisableTrainingLevels();
        TrainingParentObject.SetActive(false);
    }

    void Update()
    {
        if(isTrainingStarted){
            // Aims the camera rig between the trainee and the ball. min(x) + |dx|/2 is the
            // midpoint of the two x values. Half the distance between them pushes the camera
            // further out as they separate, and 5.5 is a fixed shift. Example: ball x 2, player x
            // 6 and distance 4 give 5.5 + 2 + 2 + 2 = 11.5, before cameraParentOffset.x is
            // subtracted.
            float x = 5.5f + (ballTrainingObject.transform.position.x < characterBehaviourTraining.transform.position.x ? ballTrainingObject.transform.position.x : characterBehaviourTraining.transform.position.x) + Mathf.Abs(characterBehaviourTraining.transform.position.x - ballTrainingObject.transform.position.x)/2.0f - cameraParentOffset.x + (characterBehaviourTraining.transform.position - ballTrainingObject.transform.position).magnitude/2.0f;
            // The height grows with separation at a quarter of the distance. A distance of 4 gives
            // 15.5 + 1 = 16.5.
            float y = 15.5f + (characterBehaviourTraining.transform.position - ballTrainingObject.transform.position).magnitude/4.0f;
            float z = (ballTrainingObject.transform.position.z < characterBehaviourTraining.transform.position.z ? ballTrainingObject.transform.position.z : characterBehaviourTraining.transform.position.z) + Mathf.Abs(characterBehaviourTraining.transform.position.z - ballTrainingObject.transform.position.z)/2.0f - cameraParentOffset.z;
            // A lerp factor of 2*deltaTime closes about 2/fps of the gap each frame, so the camera
            // eases in rather than snapping. It only runs while isTrainingStarted is true.
            Camera.main.transform.parent.transform.position = Vector3.Lerp( Camera.main.transform.parent.transform.position,new Vector3(x, y  , z) , 2.0f*Time.deltaTime);
        }
    }

    public void ResetCameraParentPosition(){
        Camera.main.transform.parent.transform.position = new Vector3(-0.83f, 10, 1.67f);
    }

    public void NextRound(){
        List<DataManager.CompetitionCalendar> competitionsCalendar = dataManager.CompetitionsCalendar();
        string competition = string.Empty;
        
        //seta energy value to add in next day off (energia é utilizada na próxima semana)
        PlayerPrefs.SetInt("energy-to-add", 1);
        //verifica se a temporada acabou
        if (competitionsCalendar[dataManager.Week()-1].Competition == "end"){
            //obtém o último ranqueamento de cada liga (za exclui os times separados por continentes)
            for (int i = 0; i<10; i++){
                // Leagues 0 to 9 each store their top 8 finishers. Ranks(i) must hold at least 8
                // entries, or the index throws.
                List<DataManager.Rank> leagueRanks = dataManager.Ranks(i);        
                for (int j = 0; j <8; j++){
                    dataManager.AddLastStanding(i,leagueRanks[j].TeamID,j);
                }
            }

            //definindo os troféus para o time do jogador caso ele tenha vencido as competições
            //trophy -1 Intercontinental
            if(dataManager.PlayerTeamID() == dataManager.Ranks(10)[0].TeamID){
                PlayerPrefs.SetInt("player-trophy-0", 1);
            }
            //trophies - league
            if(dataManager.PlayerTeamID() == dataManager.Ranks(dataManager.PlayerLeagueID())[0].TeamID){
                // League trophies use odd keys, 2L+1, and cup trophies the next even key, 2L+2.
                // Example: league 3 writes keys 7 and 8. The two scheme never collide with key 0.
                PlayerPrefs.SetInt("player-trophy-" + (2*dataManager.PlayerLeagueID() + 1).ToString(), 1);
            }

            //trophies - cup
            if(dataManager.PlayerTeamID() == dataManager.GetWinnerTeamID(dataManager.PlayerLeagueID(),12,13)){
                PlayerPrefs.SetInt("player-trophy-" + (2*dataManager.PlayerLeagueID() + 2).ToString(), 1);
            }

            //cria a nova temporada a partir da última
            dataManager.NewSeason();
            //reseta resultados da liga na multidimensional list matches 
            dataManager.ResetMatches();
            //reseta resultados da copa na multidimensional list CupMatches 
            dataManager.ResetCupMatches();
            //reseta o número de semanas na temporada
            dataManager.ResetWeek();
            //reseta o número de dias na status week 
            dataManager.ResetDay();
            //retorna para AcabouSeason na GUI
            guiManager.ContinueGame();

        }else{
            //se a temporada não acabou, verifica se é um campeonato de lga
            if (competitionsCalendar[dataManager.Week()-1].Competition == "league"){
                //atualiza todas as 10 ligas locais
                for (int i = 0; i < 10; i++){
                    // League weeks simulate all 10 leagues for this round. Competition 10 is
                    // simulated only in "world" weeks.
                    dataManager.SimulateMatches(i, competitionsCalendar[dataManager.Week()-1].Round);
                }
            //se é uma copa mundial entre as ligas
            }else if (competitionsCalendar[dataManager.Week()-1].Competition == "world"){
                dataManager.SimulateMatches(10, competitionsCalendar[dataManager.Week()-1].Round);
            //se é uma copa, simula as 10 ligas
            }else if (competitionsCalendar[dataManager.Week()-1].Competition == "cup"){
                for (int i = 0; i < 10; i++){
                    // Cup rounds are passed as Round-1, unlike league and world rounds, which are
                    // passed as Round.
                    dataManager.SimulateCupMatches(i, competitionsCalendar[dataManager.Week()-1].Round-1);
                }
            }
            //gera resultados e cria uma nova semana
            dataManager.NewWeek();
        }
    }

	public IEnumerator RunTimer() {
        guiManager.SetMatchTimeLabel(MatchTime);
        //verifica se já deu o tempo que o jogador vai começar a substituição
        //verifica se é o primeiro semestre
        if (MatchTime + (MatchPeriod == 0 ? 600 : 0) == PlayerTimeToPlay && !Substituited){
            //if the player dont have 50% of energy substitute him at the first semester
            if (dataManager.PlayerEnergy() < 0.50f && MatchPeriod == 0){
                Substitution();
                Substituited = true;
            }else if (dataManager.PlayerEnergy() >= 0.50f && MatchPeriod == 1){
                Substitution();
                Substituited = true;
            }

        }
        //contagem regressiva pro tempo
		yield return new WaitForSeconds(5.0f/60.0f);
        // Each tick lasts 5/60 s of scaled time, so 60 ticks take 5 seconds. Time.timeScale = 0 in
        // PauseGame therefore freezes the clock.
        if (MatchTime != 0){
            //update de time for minute to the text
            if (!matchManager.stopedGame){
                // if the game is not stopped, decrease the time
                MatchTime --;
            }
            guiManager.SetMatchTimeLabel(MatchTime);
            // The timer restarts itself once per tick instead of looping. It ends only when
            // MatchTime reaches 0.
            StartCoroutine(RunTimer());
        }else{
            //if it's first half
            if (MatchPeriod == 0){
                //show that the match is in halftime
                guiManager.ShowGUI(GameState.MatchHalfTime);
                matchManager.EndPeriod();
            	ResetCameraParentPosition();
                guiManager.MatchStatsUpdate();
                //stop match logic processing
                SoccerMatch.SetActive(false);
                // MatchPeriod goes 0 → 1 at half time and back to 0 at full time, ready for the
                // next match. The caller has to reset MatchTime and restart RunTimer for the
                // second half.
                MatchPeriod ++;
            }else{
                //if it's the second half, the match is over
                guiManager.ShowGUI(GameState.MatchEnd);
                matchManager.EndPeriod();
            	ResetCameraParentPosition();
                guiManager.MatchStatsUpdate();
                //stop match logic processing
                SoccerMatch.SetActive(false);
                MatchPeriod = 0;
            }

        }
    }
    
    public void Substitution(){
        guiManager.ShowNotificationMessage("Substitution! \n Too tired! \n You don't have enough energy to remain in the field.");
        if (currentAwayTeam == dataManager.PlayerTeamID()){
            //substitui o jogador se a equipa atual for a do jogador (Play)
            characterBehaviourAway.isCharacter = false;
            characterBehaviourAway.soccerPlayerCustomization.RandomCustomization();
            // Color channels run from 0 to 1, so an alpha of 255f shows as full opacity. The substitute
            // gets the team colour in place of the yellow marker set in OpenMatch.
            characterBehaviourAway.GetComponentInChildren<ParticleSystem>().startColor = new Color(AwayMaterialCorA.color.r,AwayMaterialCorA.color.g,AwayMaterialCorA.color.b, 255f);
        }else{
            //substitui o jogador se a equipa atual for a do jogador (Play)
            characterBehaviourHome.isCharacter = false;
            characterBehaviourHome.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourHome.GetComponentInChildren<ParticleSystem>().startColor = new Color(HomeMaterialCorA.color.r,HomeMaterialCorA.color.g,HomeMaterialCorA.color.b, 255f);
        }
        guiManager.ShowGUI(GameState.WatchGame);

    }
    
    public void EndMatchRelationsImpact(){
        // Adds 0.10 to relation slots 2 to 5 and leaves the others unchanged. The array must keep
        // the length and order AddAllRelations expects.
        float[] valuesAdded = {0f,0f,0.10f,0.10f,0.10f,0.10f,0f,0f};
        dataManager.AddAllRelations(valuesAdded);
    }

    public void StartTraining(int trainingID){
        //verifica se o energy dele pode realizar o evento
        if (dataManager.PlayerEnergy() < 0.20f){
            guiManager.ShowNotificationMessage("You don't have enough energy.");
        }else{

        //ativa o palyer a ser treinado, ativa o objeto da bola e desativa os outros treinamentos
        TrainingParentObject.SetActive(true);
        guiManager.ShowGUI(GameState.InTraining);
        //muda a camera pra view lateral
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SideView");

        //mensagens para ajudar o jogador
        if (trainingID == 0){
            guiManager.ShowNotificationMessage("You will receive a launch, avoid obstacles and shoot into the goal.");
        }else if(trainingID == 1){
            guiManager.ShowNotificationMessage("Avoid the obstacles and pass the ball to your teammate.");
        }else if(trainingID == 2){
            guiManager.ShowNotificationMessage("Intercept the ball from the opponent.");
        }

        //troca a cor pra do time do jogador
        HomeMaterialCorA.color = TeamMaterialCorA[dataManager.PlayerTeamID()];
        HomeMaterialCorB.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
        HomeMaterialCorC.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        // The opposing training side uses the player's colours rotated one step (B, C, A), so the
        // two sides look different while keeping the club palette.
        AwayMaterialCorA.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
        AwayMaterialCorB.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        AwayMaterialCorC.color = TeamMaterialCorA[dataManager.PlayerTeamID()];

        //subtrai 20% da energy do jogador por treinamento
        dataManager.AddPlayerEnergy(-0.20f);
        StartCoroutine(guiManager.EnergySliderUpdate());
        //resetando as variáveis de jogo
        currentTraining = trainingID;
        currentTrainingPoints = 0;
        currentTrainingRound = 0;
        // Every level is hidden before the one for this session is shown, so only one level is
        // ever active.
        DisableTrainingLevels();
        //ativa o level atual para o jogador experiente
        LoadTrainingLevel();
        google.service.game.FirebaseAnalytic.Instance().logEvent("start_training", "{\"name\":\"" + dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}");
        }
    }

    
    public void DisableTrainingLevels(){
        //desativa todos os levels de treinamento
        for (int i = 0; i < 10; i++){
            trainingALevels[i].SetActive(false);
            trainingBLevels[i].SetActive(false);
            trainingCLevels[i].SetActive(false);
        }

    }

    public void LoadTrainingLevel(){
        int lvl = dataManager.PlayerExperience();
        //if the player is level 10, load the last training level
        if (lvl > 9){
            lvl = 9;
        }
        
        //Changes the touch input control (Joystick)
        ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad>());
        ETCSingleton<ETCInput>.instance.UnRegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad>());
        ETCSingleton<ETCInput>.instance.RegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
        
        //ativa o level de acordo com o treinamento escolhido
        if (currentTraining == 0){
            trainingALevels[lvl].SetActive(true);
            // ResetPositions puts the active level back in its start layout. ReloadLevel calls
            // this method again for every round.
            trainingALevels[lvl].GetComponent<TrainingLevel>().ResetPositions();
        }else if (currentTraining == 1){
            trainingBLevels[lvl].SetActive(true);
            trainingBLevels[lvl].GetComponent<TrainingLevel>().ResetPositions();
        }else if(currentTraining == 2){
            trainingCLevels[lvl].SetActive(true);
            trainingCLevels[lvl].GetComponent<TrainingLevel>().ResetPositions();
        }
        

    }

    public void StopEndTrainingCoroutines(){
        //para a coroutine do fim do treinamento
        StopCoroutine("EndTraining");
        //para a coroutine do reload
        StopCoroutine("ReloadLevel");

    }

    public void TrainingRoundOutput(bool success){
        //para de atualizar a câmera
        isTrainingStarted = false;
        if (success){
            //adiciona um ponto na output do treinamento
            currentTrainingPoints ++;
        }

        // Rounds are numbered 0, 1 and 2, so a session has three attempts and
        // currentTrainingPoints ends between 0 and 3.
        if (currentTrainingRound == 2){
            //Ends the Training and show the output of the player (rating, shots of this training type, goal result)
            StartCoroutine("EndTraining");
        }else{
            //move to the next training round
            currentTrainingRound ++;
            //resets the training level
            StartCoroutine("ReloadLevel");
        }

    }

    public IEnumerator ReloadLevel(){
        //wait a time
        yield return new WaitForSeconds(3.0f);
        LoadTrainingLevel();
    }

    public IEnumerator EndTraining(){
        //wait a time
        yield return new WaitForSeconds(3.0f);
        
        ResetCameraParentPosition();
        //show training output
        guiManager.ShowGUI(GameState.TrainingFeedback);
        //disable training
        TrainingParentObject.SetActive(false);
        
        //add xp to the player
        int[] valuesAdded = new int[6];
        // Points map to base XP as 0→1, 1→2, 2→3 and 3→5. The default of 5 covers any count above
        // 3.
        int baseValue = 5;
        if (currentTrainingPoints == 0){
            baseValue = 1;
        }else if(currentTrainingPoints == 1){
            baseValue = 2;
        }else if(currentTrainingPoints == 2){
            baseValue = 3;
        }else if(currentTrainingPoints == 3){
            baseValue = 5;
        }

        //dependendo do tipo de treinamento, fornece um recurso de XP
        if (currentTraining == 0){
            //A
            valuesAdded = new int[6]{ baseValue*3, baseValue, baseValue, 0, baseValue, 0 };
        }else if (currentTraining == 1){
            //B
            valuesAdded = new int[6]{ 0, baseValue, baseValue, 0, baseValue*2, baseValue*2 };
        }else if (currentTraining == 2){
            //C
            valuesAdded = new int[6]{ 0, baseValue, baseValue, baseValue*3, 0, baseValue };
        }else if (currentTraining == 3){
            //O
            valuesAdded = new int[6]{ 0, 0, 0, 0, 0, 0 };
        }else if (currentTraining == 4){
            //S
            valuesAdded = new int[6]{ 0, 0, 0, 0, 0, 0 };
        }else if (currentTraining == 5){
            //G
            valuesAdded = new int[6]{ 0, 0, 0, 0, 0, 0 };
        }

        //adiciona os valores nos atributos do jogador
        TrainingAddXP(valuesAdded);
    }

    public void TrainingAddXP(int[] valuesAdded){
        // Indexes 0 to 5 are read, so valuesAdded must hold at least 6 entries.
        dataManager.AddPlayerShoot(valuesAdded[0]);
        dataManager.AddPlayerStamina(valuesAdded[1]);
        dataManager.AddPlayerSpeed(valuesAdded[2]);
        dataManager.AddPlayerDefense(valuesAdded[3]);
        dataManager.AddPlayerControl(valuesAdded[4]);
        dataManager.AddPlayerPass(valuesAdded[5]);
        guiManager.TrainingResultUpdate(valuesAdded); //atualiza as estatísticas no final do treinamento

    }

    public void DisableCenarios(){
        foreach(GameObject cenario in Cenarios){
            cenario.SetActive(false);
        }
    }

    public void OpenMatch(){
        List<DataManager.CompetitionCalendar> competitionsCalendar = dataManager.CompetitionsCalendar();
        
        // Teams(99) is the combined table indexed by global team id, the same id used for
        // TeamStadiumName and the colour arrays.
        guiManager.MatchOpeningSetLabels(dataManager.Teams(99)[currentHomeTeam].TeamName, dataManager.Teams(99)[currentAwayTeam].TeamName, competitionsCalendar[dataManager.Week()-1].Competition + " - Round " + competitionsCalendar[dataManager.Week()-1].Round.ToString() + "\n(" + TeamStadiumName[currentHomeTeam] + ")");

        DisableCenarios();
        Cenarios[0].SetActive(true);
        FansObject.SetActive(true);

        //reset match values
        matchManager.ResetMatch();
        
        //reset all player position to match position
        foreach(GameObject obj in HomeTeam){
            obj.GetComponent<SoccerPlayerBehaviour>().StartMatch();
            // The whole team is first tinted with its kit colour. The player's own marker is
            // switched to yellow further down.
            obj.GetComponentInChildren<ParticleSystem>().startColor = new Color(HomeMaterialCorA.color.r,HomeMaterialCorA.color.g,HomeMaterialCorA.color.b, 255f);
        }
        foreach(GameObject obj in AwayTeam){
            obj.GetComponent<SoccerPlayerBehaviour>().StartMatch();
            obj.GetComponentInChildren<ParticleSystem>().startColor = new Color(AwayMaterialCorA.color.r,AwayMaterialCorA.color.g,AwayMaterialCorA.color.b, 255f);
        }
        
        //RANDOMIZE THE CHARACTER CUSTOMIZATION
        //located on the Match Opening GUI (Teams serup)
        //ativa o time da casa para que não apareça o player
        if (currentAwayTeam == dataManager.PlayerTeamID()){
            characterBehaviour = characterBehaviourAway;
            characterBehaviourAway.isCharacter = true;
            characterBehaviourHome.isCharacter = false;
            characterBehaviourAway.soccerPlayerCustomization.CharacterCustomization();
            characterBehaviourHome.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourAway.GetComponentInChildren<ParticleSystem>().startColor = Color.yellow;
        }else{
            characterBehaviour = characterBehaviourHome;
            characterBehaviourAway.isCharacter = false;
            characterBehaviourHome.isCharacter = true;
            characterBehaviourHome.soccerPlayerCustomization.CharacterCustomization();
            characterBehaviourAway.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourHome.GetComponentInChildren<ParticleSystem>().startColor = Color.yellow;
        }
    }

    public Vector3 characterVel(){
        if (currentAwayTeam == dataManager.PlayerTeamID()){
            return characterBehaviourAway.playerVel;
        }else{
            return characterBehaviourHome.playerVel;
        }
    }

    public void BallPosition(Vector3 position){
        // Velocity and spin are cleared before moving the ball, so it does not carry momentum into
        // the new spot.
        ballObject.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
        ballObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
        ballObject.transform.localPosition = position;
    }

    public void PlayersStartPosition(){
        foreach(GameObject player in HomeTeam){
            player.GetComponent<SoccerPlayerBehaviour>().SetStartPosition();
            // Clearing possession and chase flags together stops any player from still holding or
            // running to the ball after the reset.
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;                    
            player.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;                    
        }
        foreach(GameObject player in AwayTeam){

            player.GetComponent<SoccerPlayerBehaviour>().SetStartPosition();
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;                    
            player.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;                    

        }
    }
    public void PlayersStopedBallPosition(){
        foreach(GameObject player in HomeTeam){
            player.GetComponent<SoccerPlayerBehaviour>().StopedBallPosition();
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;                    
            player.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;                    
        }
        foreach(GameObject player in AwayTeam){

            player.GetComponent<SoccerPlayerBehaviour>().StopedBallPosition();
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;                    
            player.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;                    

        }
    }

    public void StartMatch(){
        //enable match processings
        SoccerMatch.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SideView");

    }

    // find the player's next match and store on the match informations
    // if the player don't have a match in the following week, load the currentAwayTeam with 999 number
    public void LoadNextMatchData(){
        //ontém a lista de times da liga de 99 times
        List<DataManager.Team> Teams = dataManager.Teams(99);
        //load all matches info
        List<DataManager.CompetitionCalendar> competitionsCalendar = dataManager.CompetitionsCalendar();
        // 999 means no match this week. UniformSelectionAdvance and SetStadiumColor check for it,
        // so it must not be used as an index.
        bool found = false;
        // Only the first unplayed fixture involving the player's team is taken, so list order
        // decides which match is next.
        if (competitionsCalendar[dataManager.Week()-1].Competition == "cup"){
            currentAwayTeam = DataManager.NoTeam;
            currentHomeTeam = DataManager.NoTeam;
            //seek for first cup match with player team as the home or away team and home/awayTeam played == 0 (so the match didn't happen yet)
            List<DataManager.CupMatch> cup = dataManager.CupMatches(dataManager.PlayerLeagueID());
            foreach (DataManager.CupMatch cupMatch in cup){
                
                //gets the first match that the team has not played yet
                if (!found)
                    if (cupMatch.Played == 0){
                        //verify if player do home or away team
                        if (cupMatch.AwayTeamID == dataManager.PlayerTeamID() || cupMatch.HomeTeamID == dataManager.PlayerTeamID()){
                            currentAwayTeam = cupMatch.AwayTeamID;
                            currentHomeTeam = cupMatch.HomeTeamID;
                            found = true;
                            //set the league id as the player league id (match without information regarding the league)
                            currentLeagueID = dataManager.PlayerLeagueID();
                            //(needed for know if is a cup match and select the uniform diferently when player selects the uniform)
                            isCurrentCupMatch = true;
                            currentMatchID = cupMatch.MatchID;
                        }
                    }
            }
        }else if (competitionsCalendar[dataManager.Week()-1].Competition == "league"){
            currentAwayTeam = DataManager.NoTeam;
            currentHomeTeam = DataManager.NoTeam;
            //seek for first match with player team as the home or away team and home/awayTeam played == 0 (so the match didn't happen yet)
            List<DataManager.Match> league = dataManager.Matches(dataManager.PlayerLeagueID());
            foreach (DataManager.Match leagueMatch in league){
                
                //gets the first match that the team has not played yet
                if (!found)
                    if (leagueMatch.Played == 0){
                        //verify if player do home or away team
                        if (leagueMatch.AwayTeamID == dataManager.PlayerTeamID() || leagueMatch.HomeTeamID == dataManager.PlayerTeamID()){
                            currentAwayTeam = leagueMatch.AwayTeamID;
                            currentHomeTeam = leagueMatch.HomeTeamID;
                            found = true;
                            //gets the league id as the current player league id (needed to know the current competition data and to simulate matches)
                            currentLeagueID = dataManager.PlayerLeagueID();
                            //(needed for know if is a cup match and select the uniform diferently when player selects the uniform)
                            isCurrentCupMatch = false;
                            currentMatchID = leagueMatch.MatchID;
                        }
                    }
            }
        }else if (competitionsCalendar[dataManager.Week()-1].Competition == "world"){
            //procura a primeira partida em que o jogador seja o time da casa ou o time de fora e o time da casa ou de fora não tenha jogado
            currentAwayTeam = DataManager.NoTeam;
            currentHomeTeam = DataManager.NoTeam;
            //seek for first match with player team as the home or away team and home/awayTeam played == 0 (so the match didn't happen yet)
            List<DataManager.Match> league = dataManager.Matches(10);
            foreach (DataManager.Match leagueMatch in league){
                //gets the first match that the team has not played yet
                if (!found)
                    if (leagueMatch.Played == 0){
                        //verify if player do home or away team
                        if (leagueMatch.AwayTeamID == dataManager.PlayerTeamID() || leagueMatch.HomeTeamID == dataManager.PlayerTeamID()){
                            currentAwayTeam = leagueMatch.AwayTeamID;
                            currentHomeTeam = leagueMatch.HomeTeamID;
                            found = true;
                            //gets the league id as the current player league id (needed to know the current competition data and to simulate matches)
                            currentLeagueID = 10;
                            //(needed for know if is a cup match and select the uniform diferently when player selects the uniform)
                            isCurrentCupMatch = false;
                            currentMatchID = leagueMatch.MatchID;
                        }
                    }
            }
        }else{
            // Any other week, "end" included, leaves the player without a match.
            currentAwayTeam = DataManager.NoTeam;
            currentHomeTeam = DataManager.NoTeam;
        }
    }

    public void UniformSelectionAdvance(){
        //load the next match data for continuity of the match
        LoadNextMatchData(); 

        //load all matches info
        List<DataManager.CompetitionCalendar> competitionsCalendar = dataManager.CompetitionsCalendar();
        
        // if the season ended (verifica se o campeonato acabou), start the player contract offers
        if (competitionsCalendar[dataManager.Week()-1].Competition == "end"){
            //generates the contract offers
            GenerateContractOffers();

            //show the first contract offer on the contract visualization ( habilita e mostra a primeira oferta de contrato)
            ContractChangeGUI(0);
            //show the GUI that will enable the user to see all the contract offers
            guiManager.ShowGUI(GameState.TeamContract);
        //if there's not more matches in the next week, advance
        }else if (currentAwayTeam == DataManager.NoTeam){
            //Add day to the calendar
            dataManager.NewDay();  
            //reset energy to add in next day off (energia é utilizada na próxima semana)
            PlayerPrefs.SetInt("energy-to-add", 1);
            
            //SHOW INTERSTITIALS
            if (Soomla.Store.StoreInventory.GetItemBalance("no_ads") == 0){
                StartCoroutine(adsManager.ShowInterstitial());
            }

            //advance
            StartCoroutine(AdvanceFromAds());
        }else{//if the player find a match in the next week, proceed to the next content
            //sets the next match information for the player know in the Uniform Selection menu
            // advance to start the match on screen
            guiManager.UniformSelectionHomeTeamNameLabel.text = dataManager.Teams(99)[currentHomeTeam].TeamName;
            guiManager.UniformSelectionAwayTeamNameLabel.text = dataManager.Teams(99)[currentAwayTeam].TeamName;
            guiManager.UniformSelectionMatchInfoLabel.text = competitionsCalendar[dataManager.Week()-1].Competition + " - Round " + competitionsCalendar[dataManager.Week()-1].Round.ToString() + " (" + TeamStadiumName[currentHomeTeam] + ")";
            ResetCameraParentPosition();
            
            // enable the uniform selection
            Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SelectUniform");
            SelectUniformsObject.SetActive(true);
            //default select kit setup
            HomeMaterialCorA.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];
            AwayMaterialCorA.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];
            //current state is uniform selection
            guiManager.ShowGUI(GameState.UniformSelection);
        }
        // Called with false, so the stadium takes the next home team's colours. With 999 it keeps
        // its current colours.
        SetStadiumColor(false);

    }

    public void EndSelectUniform(){
        //desablitiza o frentão de select Uniform na parte de match opening
        SelectUniformsObject.SetActive(false);
    }

    public void StartMatchOpening(){
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");

    }

    public void StartMatchHalfTime(){
        FansObject.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");

    }

    public void StartMatchEnd(){
        //troca a ssituação dos fans e a camera vai pro ângulo A
        FansObject.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");

    }

    public void SelectKit(bool isHome, bool isA){
        //troca a cor do uniforme dependendo de qual kit foi selecionado e se é a do time da casa ou de fora
        if (isHome && isA){
            HomeMaterialCorA.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];
        }else if (isHome && !isA){
            // The B kit swaps colours A and B and keeps C.
            HomeMaterialCorA.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];
        }else if (!isHome && isA){
            AwayMaterialCorA.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];
        }else if (!isHome && !isA){
            AwayMaterialCorA.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];
        }

    }
    

    public void PauseGame(){
        // Scaled-time waits, including the match clock, stop while timeScale is 0.
        Time.timeScale = 0;
    }

    public void UnpauseGame(){
        Time.timeScale = 1;
    }

    public void LeagueSelection(){
        //desativa o customizador de personagens
        CustomCharacterObject.SetActive(false);
        //salva as informações da customização do personagem (hair, body, shoes)
        dataManager.SetPlayerBody(bodyCount);
        dataManager.SetPlayerHair(hairCount);
        dataManager.SetPlayerShoes(bootsCount);
        //salva o nome selecionado pelo jogador 
        dataManager.SetPlayerName(guiManager.PlayerCustomizationName.text);
        //mostra a gui de seleçao da liga inicial
        guiManager.ShowGUI(GameState.TeamSelection);
    }

    public void SelectLeague(int selectedLeagueID){

        //salva a liga que o jogador selecionou
        dataManager.SetPlayerLeagueID(selectedLeagueID);
        //gera as oferstas de contrato com as informações das ligas e times que foram armazenados no dataManager
        GenerateContractOffers();
        //inicia as informações com a primeira oferta de contrato
        ContractChangeGUI(0);
        //mostra a primeira oferta de contrato na tela
        guiManager.ShowGUI(GameState.TeamContract);

    }

    public void ChangeContract(bool nextContract){
        //dependendo de nextContract true ou false, passa para a próxima oferta de contrato (caso false, volta pro contrato anterior)
        if (nextContract){
            // Browsing wraps at both ends: next from the last offer goes to 0, and previous from 0
            // goes to Count-1.
            if (ContractCount == ContractInfos.Count - 1){
                //verifica se não vai passar do número de contratos possíveis
                ContractCount = 0;
                ContractChangeGUI(ContractCount);
            }else{
                ContractCount ++;
                ContractChangeGUI(ContractCount);
            }
        }else{
            if (ContractCount == 0){
                ContractCount = ContractInfos.Count - 1;
                ContractChangeGUI(ContractCount);
            }else{
                ContractCount --;
                ContractChangeGUI(ContractCount);
            }
        }

    }

    public void ContractChangeGUI(int contractID){
        //muda as informações de contrato na GUI a partir da lista criada
        guiManager.ContractCustomization(ContractInfos[contractID].TeamName,ContractInfos[contractID].LeagueName,ContractInfos[contractID].Salary, ContractInfos[contractID].GoalBonus,ContractInfos[contractID].WinBonus,ContractInfos[contractID].DefenseBonus,ContractInfos[contractID].LeagueBonus,ContractInfos[contractID].CupBonus,ContractInfos[contractID].WorldBonus);

    }

    public void AcceptContract(){
        //insere o contrato nos dados salvos do dataManager (TeamID, LeagueID, LeagueName, Bonus)
        dataManager.SetPlayerTeamID(ContractInfos[ContractCount].TeamID);
        dataManager.SetPlayerLeagueID(ContractInfos[ContractCount].LeagueID); 
        Debug.Log("contrato:" + ContractInfos[ContractCount].LeagueID);
        //salve game
        dataManager.SetSavedGame(1);
        dataManager.NewGameCountAdd();
        //set the current bonus selected by the player
        dataManager.SetPlayerGoalBonus(ContractInfos[ContractCount].GoalBonus);
        dataManager.SetPlayerDefenseBonus(ContractInfos[ContractCount].DefenseBonus);
        dataManager.SetPlayerCupBonus(ContractInfos[ContractCount].CupBonus);
        dataManager.SetPlayerLeagueBonus(ContractInfos[ContractCount].LeagueBonus);
        dataManager.SetPlayerWorldBonus(ContractInfos[ContractCount].WorldBonus);
        dataManager.SetPlayerWinBonus(ContractInfos[ContractCount].WinBonus);
        //gets the calendar and add rounds to the team leagues/cups/world cups
        List<DataManager.CompetitionCalendar> competitionsCalendar = dataManager.CompetitionsCalendar();
        //advance a new round (continua o campeonato se selecionou um contrato)
        if (competitionsCalendar[dataManager.Week()-1].Competition == "end"){
            NextRound();

        }else{
            //advance to start the match on screen
            guiManager.ContinueGame();

        } 

    }

    public void GenerateContractOffers()
    {
        // The offer list is cleared and browsing starts again at offer 0. The TeamContract*ID and
        // LeagueContractID lists are cleared too, so each call draws its teams and leagues anew.
        ContractInfos.Clear();
        ContractCount = 0;
        TeamContractAID.Clear();
        TeamContractBID.Clear();
        TeamContractCID.Clear();
        TeamContractDID.Clear();
        TeamContractEID.Clear();
        LeagueContractID.Clear();
        
        //if the player selected a league on the HomeScene
        //Gera uma lista de Times para as ofertas de acordo com a primeira temtativa jogável de liga
        if (dataManager.Week() == 1){
            //WEEK 1 só tem oferta da liga em que o jogador foi escolhido
            for (int i = 0; i < 10 || TeamContractAID.Count < 3; i++){
                // The integer form of Random.Range excludes its maximum, so ids fall in 0 to 8.
                // Duplicates are skipped, and drawing goes on past ten until the 3 offers have ids.
                int Team = UnityEngine.Random.Range(0,9);
                if (!TeamContractAID.Contains(Team)) {
                    TeamContractAID.Add(Team);
                }
            }
            
            //gera a off
            for (int i = 0; i < 3; i++){
				// The picked value is an index into the league's team list. The stored TeamID is
				// read from that entry.
				string TeamName = dataManager.Teams(dataManager.PlayerLeagueID())[TeamContractAID[i]].TeamName;
				int TeamID = dataManager.Teams(dataManager.PlayerLeagueID())[TeamContractAID[i]].TeamID;
                string LeagueName = dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName;
                
                int Salary = 250;
                int GoalBonus = 25;
                int WinBonus = 50;
                int DefenseBonus = 0;
                int LeagueBonus = 1000;
                int CupBonus = 500;
                int WorldBonus = 5000;

                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = dataManager.PlayerLeagueID(), LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});

            }

        }else{
            //Gera listas aleatórias de times e ligas para as ofertas
            for (int i = 0; i < 10 || TeamContractAID.Count < 2; i++){
                int Team = UnityEngine.Random.Range(0,9);
                if (!TeamContractAID.Contains(Team)) {
                    TeamContractAID.Add(Team);
                }
            }

            for (int i = 0; i < 10; i++){                
                int Team = UnityEngine.Random.Range(0,9);
				if (!TeamContractBID.Contains(Team)) {
                    TeamContractBID.Add(Team);
                }
            }

            for (int i = 0; i < 10 || TeamContractCID.Count < 2; i++){                
                int Team = UnityEngine.Random.Range(0,9);
				if (!TeamContractCID.Contains(Team)) {
                    TeamContractCID.Add(Team);
                }

            }

            for (int i = 0; i < 10; i++){                
                int Team = UnityEngine.Random.Range(0,9);
				if (!TeamContractDID.Contains(Team)) {
                    TeamContractDID.Add(Team);
                }
            }
			
			for (int i = 0; i < 10; i++){                
                int Team = UnityEngine.Random.Range(0,9);
				if (!TeamContractEID.Contains(Team)) {
                    TeamContractEID.Add(Team);
                }
            }
			
			for (int i = 0; i < 10 || LeagueContractID.Count < 5; i++){
				// League draws also fall in 0 to 8 and are never 9. Drawing goes on past ten until
				// the 5 leagues that the offers use are found.
				int league = UnityEngine.Random.Range(0,9);
				if(!LeagueContractID.Contains(league)) {
                    LeagueContractID.Add(league);
                }
			}


            // Terms grow linearly with seasons after 2015. Example: season 2017 gives yearDif 2,
            // salary 350, goal 35, win 70, defense 20, league 1400, cup 700 and world 7000.
            int yearDif = dataManager.Season() - 2015;

			//oferta 1 para o time atual do jogador
                string TeamName = dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName;
                int TeamID = dataManager.PlayerTeamID();
                int LeagueID = dataManager.PlayerLeagueID();
                string LeagueName = dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName;
                int Salary = 250 + (50 * yearDif);
                int GoalBonus = 25 + 5 * yearDif;
                int WinBonus = 50 + 10 * yearDif;
                int DefenseBonus = 0 + 10 * yearDif;
                int LeagueBonus = 1000 + 200 * yearDif;
                int CupBonus = 500 + 100 * yearDif;
                int WorldBonus = 5000 + 1000 * yearDif;

                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});
			
               //oferta 2 de time aleatório (possivelmente outra liga)
				TeamName = dataManager.Teams(LeagueContractID[0])[TeamContractAID[1]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[0])[TeamContractAID[1]].TeamID;
                LeagueID = LeagueContractID[0];
                LeagueName = dataManager.Leagues()[LeagueContractID[0]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});
			
               //oferta 3 de time aleatório de outra liga
                TeamName = dataManager.Teams(LeagueContractID[1])[TeamContractBID[0]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[1])[TeamContractBID[0]].TeamID;
                LeagueID = LeagueContractID[1];
                LeagueName = dataManager.Leagues()[LeagueContractID[1]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});		
			
				//oferta 4 de time aleatório de outra liga
                TeamName = dataManager.Teams(LeagueContractID[2])[TeamContractCID[0]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[2])[TeamContractCID[0]].TeamID;
                LeagueID = LeagueContractID[2];
                LeagueName = dataManager.Leagues()[LeagueContractID[2]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});			
			
				//oferta 5 de outro time da mesma liga da oferta 4
                TeamName = dataManager.Teams(LeagueContractID[2])[TeamContractCID[1]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[2])[TeamContractCID[1]].TeamID;
                LeagueID = LeagueContractID[2];
                LeagueName = dataManager.Leagues()[LeagueContractID[2]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});

               //oferta 6
                TeamName = dataManager.Teams(LeagueContractID[3])[TeamContractDID[0]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[3])[TeamContractDID[0]].TeamID;
                LeagueID = LeagueContractID[3];
                LeagueName = dataManager.Leagues()[LeagueContractID[3]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});

                //oferta 7
                TeamName = dataManager.Teams(LeagueContractID[4])[TeamContractEID[0]].TeamName;
                TeamID = dataManager.Teams(LeagueContractID[4])[TeamContractEID[0]].TeamID;
                LeagueID = LeagueContractID[4];
                LeagueName = dataManager.Leagues()[LeagueContractID[4]].LeagueName;
                ContractInfos.Add(new ContractInfo{TeamName = TeamName, TeamID = TeamID, LeagueID = LeagueID, LeagueName = LeagueName, Salary = Salary, GoalBonus = GoalBonus, WinBonus = WinBonus, DefenseBonus = DefenseBonus, LeagueBonus = LeagueBonus, CupBonus = CupBonus, WorldBonus = WorldBonus});

        }
    }

    public void ChangeHair(bool isNext){
        PlayerHairs[hairCount].SetActive(false);
        if (isNext){
            // There are 21 hair slots, 0 to 20, and stepping wraps at both ends. PlayerHairs needs
            // at least 21 entries.
            if (hairCount >= 20){
                hairCount = 0;
            }else{
                hairCount ++;
            }
        }else{
            if (hairCount <= 0){
                hairCount = 20;
            }else{
                hairCount --;
            }
        }
        PlayerHairs[hairCount].SetActive(true);
    }
    
    public void ChangeSkin(bool isNext){
        PlayerBodies[bodyCount].SetActive(false);
        if (isNext){
            // There are 5 bodies, 0 to 4, so PlayerBodies needs at least 5 entries.
            if (bodyCount >= 4){
                bodyCount = 0;
            }else{
                bodyCount ++;
            }
        }else{
            if (bodyCount <= 0){
                bodyCount = 4;
            }else{
                bodyCount --;
            }
        }
        PlayerBodies[bodyCount].SetActive(true);
    }

    public void ChangeBoots(bool isNext){
        PlayerShoes[bootsCount].SetActive(false);
        if (isNext){
            // There are 10 boot slots, 0 to 9, so PlayerShoes needs at least 10 entries.
            if (bootsCount >= 9){
                bootsCount = 0;
            }else{
                bootsCount ++;
            }
        }else{
            if (bootsCount <= 0){
                bootsCount = 9;
            }else{
                bootsCount --;
            }
        }
        PlayerShoes[bootsCount].SetActive(true);
    }

    public void InterviewDay(){
        //sorteia a pergunta de acordo
        currentInterview = InterviewManager.instance.RandomInterview();
        
        //armazena o conteúdo sorteado na pergunta atual
        guiManager.InterviewQuestionLabel.text = currentInterview.QuestionKey;
        //insere o conteúdo da resposta A na recpação do texto do botão da resposta A
        guiManager.InterviewAnswerALabel.text = currentInterview.AnswerAKey;
        //insere o conteúdo da resposta B na recpação do texto do botão da resposta B
        guiManager.InterviewAnswerBLabel.text = currentInterview.AnswerBKey;
        //insere o conteúdo da resposta C na recpação do texto do botão da resposta C
        guiManager.InterviewAnswerCLabel.text = currentInterview.AnswerCKey;
        //mostra a Gui da pergunta da entrevista
        guiManager.ShowGUI(GameState.Interview);
    }	

    public void InterviewAnswerSelection(int answerID){
        //verifica qual foi a resposta selecioonada
        //adiciona os valores para cada área
        if (answerID == 0){
            // The answer's values go to AddAllRelations in the same slot order as the other
            // relation arrays.
            dataManager.AddAllRelations(currentInterview.AnswerAvaluesAdded);
            guiManager.NewsCLabel.text = currentInterview.AnswerANewsKey;
        }else if(answerID == 1){
            dataManager.AddAllRelations(currentInterview.AnswerBvaluesAdded);
            guiManager.NewsCLabel.text = currentInterview.AnswerBNewsKey;
        }else if(answerID == 2){
            dataManager.AddAllRelations(currentInterview.AnswerCvaluesAdded);
            guiManager.NewsCLabel.text = currentInterview.AnswerCNewsKey;
        }

        //esconde a GUI da pergunta da entrevista
        guiManager.HideGUI(GameState.Interview);
        // Launched by name so it could be stopped by name. The newspaper opens 3 seconds after the
        // question is hidden.
        StartCoroutine("ShowNewspaper");

    }

    public IEnumerator ShowNewspaper(){
        //wait a time
        yield return new WaitForSeconds(3.0f);
        guiManager.ShowGUI(GameState.Newspapper);
    }

    public void WeekPayment(){
        //calcula o valor do salário do jogador + o bônus
        int contract = dataManager.PlayerSalary();
        // Fan relation is paid as a percentage. Example: 0.437 pays 44.
        int relationship = Mathf.RoundToInt(dataManager.FansRelation() * 100.0f);
        int bonus = dataManager.BonusToPay();
        // The bonus is zeroed once it has been read, so the same bonus is never paid in two weeks.
        dataManager.SetBonusToPay(0);

        // Example: salary 250, relation 44 and bonus 75 give 369 of "currency_main".
        int value = contract + relationship + bonus;

        Soomla.Store.StoreInventory.GiveItem("currency_main", value);
        guiManager.FootbankLabelUpdate(contract,relationship,bonus,value);

        //call player Energy balance update - start the energy slider update Coroutine
        StartCoroutine(guiManager.EnergySliderUpdate());

        google.service.game.FirebaseAnalytic.Instance().logEvent("end_week", "{\"name\":\"" + dataManager.GetPlayerName().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}");
    }

    public void StartPhysio(){
        //verifica se o player tem dinheiro pra comprar a fisioterapia
        if (Soomla.Store.StoreInventory.CanAfford("physio")) {
            Soomla.Store.StoreInventory.BuyItem ("physio");
            dataManager.AddPlayerFadiga(-0.5f);
            guiManager.TrainingMenuUpdate();
            StartCoroutine(guiManager.FadigaSliderUpdate());

        }
    }

    public void StartDayOff(int dayoffID){
        //se a opção for a 10, realiza o próximo dia de campeonato
        if (dayoffID == 10){
            //impacto falso de relacionamento
            dataManager.AddAllRelations(dayoffManager.Dayoffdialogs()[dayoffID].RelationsImpact);
            //faz a rotina de fim de semana e abre o scene2 (start open match) sem passar um day off
            dataManager.ResetDay();
            NextRound();
            WeekPayment();
            guiManager.FootagramAdvance();

        }else if (Soomla.Store.StoreInventory.CanAfford(guiManager.DayoffProductsIDs[dayoffID])) {
            dataManager.AddAllRelations(dayoffManager.Dayoffdialogs()[dayoffID].RelationsImpact);
            dataManager.ResetDay();
            NextRound();
            WeekPayment();
            Soomla.Store.StoreInventory.BuyItem (guiManager.DayoffProductsIDs[dayoffID]);
            guiManager.FootagramPicture.mainTexture = guiManager.FootagramPhotos[dayoffID];
            guiManager.ShowGUI(GameState.Footagram);
            
        }else{
            // If the day off is unaffordable, nothing advances and the store opens.
            guiManager.ShowGUI(GameState.MarketStore);
            guiManager.ShowNotificationMessage("You don't have enough $ to buy this item.");
        }
    }

    public void SetStadiumColor(bool isHome){
        //caso seja da casa, pinta a cor do estádio para a do time da casa
        if (isHome){
            StadiumMaterialA.color = TeamMaterialCorA[dataManager.PlayerTeamID()];
            StadiumMaterialB.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
            StadiumMaterialC.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        //senão, usa a cor do time da casa da próxima partida
        }else if (currentHomeTeam != DataManager.NoTeam){
            StadiumMaterialA.color = TeamMaterialCorA[currentHomeTeam];
            StadiumMaterialB.color = TeamMaterialCorB[currentHomeTeam];
            StadiumMaterialC.color = TeamMaterialCorC[currentHomeTeam];
        }
    }

    public void RelationsButton(){
        //troca a cor do estádio pra do  home team
        SetStadiumColor(true);
        FansObject.SetActive(false);

        //altera a posição da câmera para a posição na arquibancada
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyB");
        guiManager.ShowGUI(GameState.Relations);
        guiManager.UpdateRelationship();
    }

    public void NewGameConfirmationClick(){
        if(dataManager.NewGameCount() != 0){
            guiManager.ShowGUI(GameState.NewGameConfirmation);
        }else{
            guiManager.NewGame();
        }
    }

    public void PurchaseItemWithMarket(string itemID){
        // Unsubscribing before subscribing keeps exactly one handler, so repeated purchases do not
        // stack notifications.
        Soomla.Store.StoreEvents.OnMarketPurchase -= onMarketPurchase;
        Soomla.Store.StoreEvents.OnMarketPurchase += onMarketPurchase;
        Soomla.Store.StoreInventory.BuyItem (itemID);
    }

    public void onMarketPurchase(Soomla.Store.PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
        //update currency balance
        StartCoroutine(guiManager.CurrencyBalanceUpdate());
        guiManager.ShowNotificationMessage("Thank you! Your purchase was successful.");
    }

    public void PaymentAdvance(){
        guiManager.ContinueGame();
    }

    public IEnumerator AdvanceFromAds(){
        yield return new WaitForSeconds(0.5f);
        guiManager.ContinueGame();
    }

    //SET AI players without the ball in the first kickoff because of a error in the physics engine of the Unity
    public void SetBallPossessionFalse(){
        foreach(GameObject obj in HomeTeam){
            obj.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }
        foreach(GameObject obj in AwayTeam){
            obj.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }

    }
}
