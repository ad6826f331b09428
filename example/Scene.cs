// The Unity editor's part of the start: the scenes, built in code. Every object is made under a
// root that stays inactive while its inspector fields are filled, and the roots are switched on at
// the end, so each Awake sees a filled object as it would in a loaded scene. Art is a blank
// placeholder: an empty object, an empty Texture or Material.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Example
{
    public static class Scene
    {
        // The array sizes the code indexes: tables of 10 teams, 90 fixtures, 14 cup matches (two
        // results each), 15 bracket slots, 6 relations and match stats, 21 trophies, 10 photos.
        static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
        {
            { "LeagueStandingTeams", 10 }, { "LeagueStandingStats", 10 }, { "LeagueCalendar", 90 },
            { "LeagueSpritesColorA", 2 }, { "LeagueSpritesColorB", 2 }, { "LeagueSpritesColorC", 2 }, { "LeagueLabelColorD", 2 },
            { "CupTeamsLabel", 15 }, { "CupResultsLabels", 28 }, { "RelationLabels", 6 }, { "RelationSliders", 6 },
            { "FootagramPhotos", 10 }, { "MatchStatsHomeLabel", 6 }, { "MatchStatsAwayLabel", 6 },
            { "PlayerStatsTrophySprites", 21 }, { "Cenarios", 2 }, { "newsPhotos", 3 }, { "ContactPictures", 3 }
        };

        // Where the object made for an empty field goes: "XLabel" in the object X when there is
        // one, "XOption" on the button of X, else the first prefix here that starts the field's
        // name gives the parent, a panel (named by its GameState) or an object made before it.
        static readonly string[] places =
        {
            "CupTablesObject:Championships", "LeagueCalendarObject:Championships", "LeagueCalendar:LeagueCalendarObject",
            "Cup:CupTablesObject", "League:Championships", "News:Newspapper", "photo:Newspapper", "newsPhotos:Newspapper",
            "Relation:Relations", "JoysticObjectHome:JoysticObject", "JoysticObjectAway:JoysticObject",
            "JoysticObjectTraining:InTraining", "TrainingTime:InTraining", "JoysticObject:UI", "MatchStats:MatchStats",
            "MatchOpening:MatchOpening", "Match:Scoreboard", "Notification:NotificationWindow", "Footagram:Footagram",
            "Footzap:Footzap", "Footinder:Footinder", "Currency:HUD",
            "EnergySlider:HUD", "FadigaSlider:HUD", "Interview:Interview", "Footbank:Payments",
            "PlayerStats:PlayerStats", "TrainingResult:TrainingFeedback", "TeamContract:TeamContract",
            "PlayerCustomizationName:CustomCharacter", "UniformSelection:UniformSelection", "StoreProduct:MarketStore",
            "Cenarios:Stadium", "Fans:Stadium", "StadiumFireworks:Stadium", "Away:SoccerMatch", "Home:SoccerMatch",
            "ContactPictures:Library"
        };

        // The training drills' figures, a drill a line: name, TrainingObjectType, x, z. The first
        // two are the level's character and ball positions. Figures stand far enough from the
        // ball that none decides a round by walking to it: the rounds are decided by `trigger`
        // and `contact`.
        static readonly string[] drills =
        {
            "CharacterPosition:-:0:-4 BallPosition:-:6:-4 Passer:TeamPlayerPass:6.5:-4 Obstacle1:Obstacle:0:0 Obstacle2:Obstacle:2:3 Goalkeeper:Goalkeeper:0:7.5 Goal:TeamGoal:0:8.5 BallExit:BallExit:0:10",
            "CharacterPosition:-:0:-4 BallPosition:-:0:-1.5 Obstacle1:Obstacle:0:2 Obstacle2:Obstacle:-2:4 Defender:OpponentDefense:2:3 Receiver:TeamPlayerReciever:0:7 BallExit:BallExit:0:10",
            "CharacterPosition:-:3:2 BallPosition:-:0:-4 Forward:OpponentForward:0:-4.5 Defender:OpponentDefense:-2:-1 OpponentGoal:OpponentGoal:0:8.5 BallExit:BallExit:0:10"
        };

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

        // The game's scene.
        public static void Build()
        {
            roots.Clear();
            named.Clear();
            // DataManager first: NewsManager reads its instance in Awake. SoomlaManager before
            // GUIManager: Starts run in creation order and GUIManager's reads the store.
            Type[] managers = { typeof(DataManager), typeof(NewsManager), typeof(SoomlaManager), typeof(AudioManager), typeof(AdsManager), typeof(DayoffManager), typeof(FootzapManager), typeof(InterviewManager), typeof(EffectsManager), typeof(MissionManager), typeof(MatchManager), typeof(GameManager), typeof(GUIManager) };
            foreach (Type type in managers)
            {
                Root(type.Name).AddComponent(type);
            }
            GameManager game = named["GameManager"].GetComponent<GameManager>();
            GUIManager gui = named["GUIManager"].GetComponent<GUIManager>();
            MatchManager match = named["MatchManager"].GetComponent<MatchManager>();

            GameObject rig = Root("CameraRig");
            rig.transform.position = new Vector3(-0.83f, 10, 1.67f);
            GameObject camera = Child("MainCamera", rig, Vector3.zero);
            camera.AddComponent<Camera>();
            camera.AddComponent<Animator>();

            // The screens: a panel per GameState, hidden; the scoreboard and the match stats are
            // panels shared by the states that show them.
            GameObject ui = Root("UI");
            foreach (GameState state in Enum.GetValues(typeof(GameState)))
            {
                Panel(state.ToString(), ui);
            }
            Panel("Scoreboard", ui);
            Panel("MatchStats", ui);
            foreach (GameState state in Enum.GetValues(typeof(GameState)))
            {
                List<UIPlayTween> tweens = new List<UIPlayTween> { named[state.ToString()].GetComponent<UIPlayTween>() };
                if (state == GameState.MatchPlay || state == GameState.WatchGame || state == GameState.MatchPause)
                {
                    tweens.Add(named["Scoreboard"].GetComponent<UIPlayTween>());
                }
                if (state == GameState.MatchHalfTime || state == GameState.MatchEnd || state == GameState.GameStats)
                {
                    tweens.Add(named["MatchStats"].GetComponent<UIPlayTween>());
                }
                typeof(GUIManager).GetField("panels" + state).SetValue(gui, tweens.ToArray());
            }
            gui.panelsBackgroundForAds = Panel("BackgroundForAds", ui);
            gui.panelsWaitNewspaper = Panel("WaitNewspaper", ui);
            named["HUD"] = Child("HUD", ui, Vector3.zero);
            // The buttons stay active whatever panel is shown, so `click` reaches each of them;
            // a button is off when its collider is, as a touch would miss it. Two kinds sit on
            // their panels, as the code expects: the notification's close button, whose lock
            // ClickManager.OnEnable ends when the window opens again (the window pauses time, so
            // it can always be closed), and the Footzap answers, whose reply stops when the chat
            // is hidden.
            GameObject buttons = Child("Buttons", ui, Vector3.zero);
            foreach (ClickType type in Enum.GetValues(typeof(ClickType)))
            {
                string panel = type == ClickType.CloseNotification ? "NotificationWindow" : type.ToString().StartsWith("FootzapAnswer") ? "Footzap" : null;
                GameObject button = named["Button" + type] = Child("Button" + type, panel == null ? buttons : named[panel], Vector3.zero);
                button.AddComponent<Collider>();
                button.AddComponent<ClickManager>().clickType = type;
            }
            gui.ContinueButtonObject = named["ButtonContinueGame"].GetComponent<Collider>();
            gui.DayoffProductsIDs = new string[10];
            for (int i = 0; i < 10; i++)
            {
                gui.DayoffProductsIDs[i] = "dayoff_" + (char)('a' + i);
            }

            BuildMatch(game, match);
            BuildTraining(game);
            Root("Stadium");
            Root("Library");
            game.SelectUniformsObject = Root("SelectUniformsObject");
            game.CustomCharacterObject = Root("CustomCharacterObject");
            PlayerCustomization custom = Customizable(game.CustomCharacterObject);
            game.PlayerBodies = custom.PlayerBodies;
            game.PlayerHairs = custom.PlayerHairs;
            game.PlayerShoes = custom.PlayerShoes;
            game.TeamMaterialCorA = new Color[100];
            game.TeamMaterialCorB = new Color[100];
            game.TeamMaterialCorC = new Color[100];
            game.TeamStadiumName = new string[100];
            for (int i = 0; i < 100; i++)
            {
                game.TeamMaterialCorA[i] = new Color(i % 10 / 9f, i / 10 / 9f, 0.5f);
                game.TeamMaterialCorB[i] = new Color(1 - i % 10 / 9f, 1 - i / 10 / 9f, 0.5f);
                game.TeamMaterialCorC[i] = Color.white;
                game.TeamStadiumName[i] = "Stadium " + i;
            }
            FootzapManager footzap = named["FootzapManager"].GetComponent<FootzapManager>();
            footzap.ContactName = new[] { "Contact 0", "Contact 1", "Contact 2" };

            foreach (Component manager in new Component[] { gui, game, footzap, named["NewsManager"].GetComponent<NewsManager>(), named["AudioManager"].GetComponent<AudioManager>() })
            {
                Fill(manager);
            }
            for (int i = 0; i < 3; i++)
            {
                footzap.ContactPictures[i].spriteName = "contact" + i;
            }
            for (int i = 0; i < gui.PlayerStatsTrophySprites.Length; i++)
            {
                gui.PlayerStatsTrophySprites[i].spriteName = "trophy" + i;
            }
            gui.PlayerCustomizationName.text = "Player";
            // Each pad moves its character, as the plug-in's direct action is set in the inspector.
            GameObject[] steered = { game.characterBehaviourHome.gameObject, game.characterBehaviourAway.gameObject, game.characterBehaviourTraining };
            GameObject[] joysticks = { gui.JoysticObjectHome, gui.JoysticObjectAway, gui.JoysticObjectTraining };
            for (int i = 0; i < 3; i++)
            {
                Child(joysticks[i].name + "Pad", joysticks[i], Vector3.zero).AddComponent<ETCDPad>().directTransform = steered[i].transform;
            }
            gui.JoysticObjectHome.SetActive(false);
            gui.JoysticObjectAway.SetActive(false);

            foreach (GameObject root in roots)
            {
                if (root.name != "Library" && root != game.SelectUniformsObject && root != game.CustomCharacterObject)
                {
                    root.SetActive(true);
                }
            }
        }

        // The match: ball, two teams of six (goalkeeper first, the character at 3), the eight
        // field limits, three goalkeeper zones before each goal, corner and goal-kick spots. Home
        // keeps the south goal and attacks north; x grows to the east (Leste).
        static void BuildMatch(GameManager game, MatchManager match)
        {
            GameObject field = game.SoccerMatch = Root("SoccerMatch");
            GameObject ball = game.ballObject = Ball("Ball", field, new Vector3(0, 0.11f, 0));
            Vector3[] spots = { new Vector3(0, 0, -10), new Vector3(-3, 0, -6), new Vector3(3, 0, -6), new Vector3(0, 0, -2), new Vector3(-4, 0, -3), new Vector3(4, 0, -3) };
            game.HomeTeam = new GameObject[6];
            game.AwayTeam = new GameObject[6];
            // The teams stand outside the match logic: OpenMatch readies and tints them (through
            // GetComponentInChildren, which skips inactive objects) before StartMatch shows it.
            GameObject teams = Root("Teams");
            for (int i = 0; i < 6; i++)
            {
                game.HomeTeam[i] = Player("Home" + i, teams, spots[i] + new Vector3(0, 0.66f, 0));
                game.AwayTeam[i] = Player("Away" + i, teams, -spots[i] + new Vector3(0, 0.66f, 0));
            }
            game.characterBehaviour = game.characterBehaviourHome = game.HomeTeam[3].GetComponent<SoccerPlayerBehaviour>();
            game.characterBehaviourAway = game.AwayTeam[3].GetComponent<SoccerPlayerBehaviour>();

            foreach (FieldLimitsTrigger.LimitTypes limit in Enum.GetValues(typeof(FieldLimitsTrigger.LimitTypes)))
            {
                string name = limit.ToString();
                bool side = name.StartsWith("Lateral");
                float x = side ? 7.5f : name.StartsWith("Gol") ? 0 : 4;
                GameObject zone = Child(name, field, new Vector3(name.EndsWith("Oeste") ? -x : x, 0, side ? 0 : name.Contains("Norte") ? 11.5f : -11.5f));
                zone.AddComponent<Collider>().size = side ? new Vector3(1, 4, 24) : new Vector3(name.StartsWith("Gol") ? 2 : 6, 4, 1);
                FieldLimitsTrigger trigger = zone.AddComponent<FieldLimitsTrigger>();
                trigger.limitType = limit;
                trigger.ballCollider = ball.GetComponent<Collider>();
            }
            // Zone 0 is the middle; GoalKeeperTrigger sends its keeper to the left for zone 1 and to
            // the right for zone 2, as it faces the goal it attacks (west and east for home).
            float[] across = { 0, -2.5f, 2.5f };
            for (int i = 0; i < 6; i++)
            {
                bool south = i < 3;
                GameObject zone = Child("GoalkeeperZone" + (south ? "Sul" : "Norte") + i % 3, field, new Vector3(across[i % 3] * (south ? 1 : -1), 0, south ? -9.5f : 9.5f));
                zone.AddComponent<Collider>().size = new Vector3(2.5f, 4, 3);
                GoalkeeperTrigger keeper = zone.AddComponent<GoalkeeperTrigger>();
                keeper.triggerID = i % 3;
                keeper.GoalKeeper = (south ? game.HomeTeam[0] : game.AwayTeam[0]).GetComponent<SoccerPlayerBehaviour>();
            }
            string[] ends = { "FundoSulOeste", "FundoSulLeste", "FundoNorteLeste", "FundoNorteOeste" };
            match.CornersPosition = new Transform[4];
            match.GoalKickPosition = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                float x = ends[i].EndsWith("Oeste") ? -1 : 1;
                float z = ends[i].Contains("Norte") ? 1 : -1;
                match.CornersPosition[i] = Child("Corner" + ends[i], field, new Vector3(7 * x, 0, 11 * z)).transform;
                match.GoalKickPosition[i] = Child("GoalKick" + ends[i], field, new Vector3(1.5f * x, 0, 10 * z)).transform;
            }
        }

        // The training: its ball, the trained character (not inside the levels) and the 3 x 10
        // levels, all levels of a drill laid out alike.
        static void BuildTraining(GameManager game)
        {
            GameObject training = game.TrainingParentObject = Root("Training");
            game.ballTrainingObject = Ball("TrainingBall", training, new Vector3(0, 0.11f, -1));
            GameObject character = game.characterBehaviourTraining = Figure("TrainingCharacter", training, new Vector3(0, 0.66f, -4), TrainingObjectType.Character);
            Customizable(character);
            TrainingObject trained = character.GetComponent<TrainingObject>();
            trained.passTarget = Child("TrainingPassTarget", training, new Vector3(0, 0.66f, 7)).transform;
            trained.shotTarget = Child("TrainingShotTarget", training, new Vector3(0, 0.5f, 8.5f)).transform;
            GameObject[][] levels = { game.trainingALevels = new GameObject[10], game.trainingBLevels = new GameObject[10], game.trainingCLevels = new GameObject[10] };
            for (int drill = 0; drill < 3; drill++)
            {
                for (int number = 0; number < 10; number++)
                {
                    GameObject level = levels[drill][number] = Child("Training" + "ABC"[drill] + number, training, Vector3.zero);
                    TrainingLevel trainingLevel = level.AddComponent<TrainingLevel>();
                    Dictionary<string, GameObject> parts = new Dictionary<string, GameObject>();
                    foreach (string part in drills[drill].Split(' '))
                    {
                        string[] f = part.Split(':');
                        Vector3 position = new Vector3(float.Parse(f[2], System.Globalization.CultureInfo.InvariantCulture), f[0] == "BallPosition" ? 0.11f : 0.66f, float.Parse(f[3], System.Globalization.CultureInfo.InvariantCulture));
                        parts[f[0]] = f[1] == "-" ? Child(f[0], level, position) : Figure(f[0], level, position, (TrainingObjectType)Enum.Parse(typeof(TrainingObjectType), f[1]));
                    }
                    trainingLevel.characterPosition = parts["CharacterPosition"].transform;
                    trainingLevel.ballPosition = parts["BallPosition"].transform;
                    // The forward shoots at the goal it attacks.
                    if (parts.ContainsKey("Forward"))
                    {
                        parts["Forward"].GetComponent<TrainingObject>().shotTarget = parts["OpponentGoal"].transform;
                    }
                }
            }
        }

        // The effects scene: a camera looking along +z at a box, the fire effect with
        // a blank ParticleA kept off-scene as a prefab, and a follower circling below the box.
        public static void BuildEffects()
        {
            new GameObject("Camera").AddComponent<Camera>();
            GameObject box = new GameObject("Box");
            box.transform.position = new Vector3(0, 0, 10);
            box.AddComponent<Collider>().size = new Vector3(4, 4, 2);
            GameObject prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            new GameObject("Fire").AddComponent<FireParticles4>().ParticleA = Child("ParticleA", prefabs, Vector3.zero);
            GameObject follower = new GameObject("Follower");
            follower.transform.position = new Vector3(0, -4, 12);
            follower.AddComponent<FollowCursor>();
        }

        // Gives each empty inspector field of a component a blank object: a GameObject or a
        // component on an object of the field's name, an empty Material or Texture, and arrays
        // of the sizes above (elements named by field and index, e.g. LeagueStandingTeams3).
        static void Fill(Component owner)
        {
            // Single objects first, in the order they are declared, so that the later ones find
            // the objects they are placed under.
            FieldInfo[] all = owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            List<FieldInfo> fields = new List<FieldInfo>(Array.FindAll(all, field => !field.FieldType.IsArray));
            fields.AddRange(Array.FindAll(all, field => field.FieldType.IsArray));
            foreach (FieldInfo field in fields)
            {
                if (field.GetValue(owner) != null)
                {
                    continue;
                }
                string name = field.Name;
                string inside = name.EndsWith("Label") ? name.Substring(0, name.Length - 5) : name.EndsWith("Option") ? "Button" + name.Substring(0, name.Length - 6) : string.Empty;
                GameObject parent = named.ContainsKey(inside) ? named[inside] : owner.gameObject;
                foreach (string place in places)
                {
                    string[] pair = place.Split(':');
                    if (parent == owner.gameObject && name.StartsWith(pair[0]))
                    {
                        parent = named[pair[1]];
                        break;
                    }
                }
                if (!field.FieldType.IsArray)
                {
                    field.SetValue(owner, Make(field.FieldType, name, parent));
                }
                else if (sizes.ContainsKey(name))
                {
                    Array array = Array.CreateInstance(field.FieldType.GetElementType(), sizes[name]);
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(Make(field.FieldType.GetElementType(), name + i, parent), i);
                    }
                    field.SetValue(owner, array);
                }
            }
        }

        static object Make(Type type, string name, GameObject parent)
        {
            if (type == typeof(GameObject))
            {
                return named[name] = Child(name, parent, Vector3.zero);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return Child(name, parent, Vector3.zero).AddComponent(type);
            }
            if (type == typeof(Material) || type == typeof(Texture))
            {
                UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
                blank.name = name;
                return blank;
            }
            return null;
        }

        static GameObject Root(string name)
        {
            GameObject root = named[name] = new GameObject(name);
            root.SetActive(false);
            roots.Add(root);
            return root;
        }

        static GameObject Child(string name, GameObject parent, Vector3 localPosition)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            child.transform.localPosition = localPosition;
            return child;
        }

        static UIPlayTween Panel(string name, GameObject ui)
        {
            GameObject panel = named[name] = Child("Panel" + name, ui, Vector3.zero);
            panel.SetActive(false);
            return panel.AddComponent<UIPlayTween>();
        }

        static GameObject Ball(string name, GameObject parent, Vector3 localPosition)
        {
            GameObject ball = Child(name, parent, localPosition);
            ball.layer = 8;
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<Collider>().size = new Vector3(0.22f, 0.22f, 0.22f);
            return ball;
        }

        // A match player; SoccerPlayerBehaviour comes last, so its Awake finds the others.
        static GameObject Player(string name, GameObject parent, Vector3 localPosition)
        {
            GameObject player = Child(name, parent, localPosition);
            player.AddComponent<CharacterController>().size = new Vector3(0.5f, 1.3f, 0.5f);
            player.AddComponent<PlayerRotation>();
            player.AddComponent<Animator>();
            player.AddComponent<ParticleSystem>();
            PlayerCustomization looks = Customizable(player);
            player.AddComponent<SoccerPlayerBehaviour>().soccerPlayerCustomization = looks;
            return player;
        }

        // A training figure: a box that takes triggers; the ones that move or kick are
        // characters with a controller, a rotation and an animator.
        static GameObject Figure(string name, GameObject parent, Vector3 localPosition, TrainingObjectType type)
        {
            GameObject figure = Child(name, parent, localPosition);
            bool still = type == TrainingObjectType.Obstacle || type == TrainingObjectType.BallExit || type == TrainingObjectType.TeamGoal || type == TrainingObjectType.OpponentGoal;
            if (still)
            {
                figure.AddComponent<Collider>().size = type == TrainingObjectType.BallExit ? new Vector3(20, 4, 1) : new Vector3(type == TrainingObjectType.Obstacle ? 0.6f : 3, 2, 1);
            }
            else
            {
                figure.AddComponent<CharacterController>().size = new Vector3(0.5f, 1.3f, 0.5f);
                figure.AddComponent<PlayerRotation>();
                figure.AddComponent<Animator>();
            }
            figure.AddComponent<TrainingObject>().trainingObjectType = type;
            return figure;
        }

        // The looks the game counts: 5 bodies, 21 hairs and 10 shoes, the first of each shown.
        static PlayerCustomization Customizable(GameObject owner)
        {
            PlayerCustomization looks = owner.AddComponent<PlayerCustomization>();
            looks.PlayerBodies = Parts("Body", 5, owner);
            looks.PlayerHairs = Parts("Hair", 21, owner);
            looks.PlayerShoes = Parts("Shoes", 10, owner);
            return looks;
        }

        static GameObject[] Parts(string name, int count, GameObject owner)
        {
            GameObject[] parts = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                parts[i] = Child(name + i, owner, Vector3.zero);
                parts[i].SetActive(i == 0);
            }
            return parts;
        }
    }
}
