// The Unity player's part of the start: it builds a scene, runs the frames, and turns typed lines
// into what a touch, the joystick, the physics engine and the clock give the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Soomla.Store;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Host takes each command line through Run, which finds its targets among Engine.Objects by
    /// name or by component type and writes every message, error and screen to the writer it was
    /// given.
    /// </summary>
    public class Host
    {
        // The real length of one frame; `wait` runs frames of it.
        public const float FrameSeconds = 0.05f;

        /// <summary>
        /// The only destination of the host's text: screens, notices such as "is not on the
        /// screen", and caught errors.
        /// </summary>
        readonly TextWriter output;
        /// <summary>
        /// Chooses the scene built here and which screen `show` prints; the other commands look up
        /// objects and components of the game's scene.
        /// </summary>
        readonly bool effects;

        // Set by the tests: a script's error is thrown to the caller instead of printed.
        public bool Strict;

        public Host(TextWriter output, bool effects, bool strict = false)
        {
            this.output = output;
            this.effects = effects;
            Strict = strict;
            // The engine is reset before either scene is built, so each Host starts from a reset
            // engine.
            Engine.Reset();
            if (effects)
            {
                Scene.BuildEffects();
            }
            else
            {
                Scene.Build();
                // The first frames: Start, and GameManager hides the match and the
                // training after 0.1 s.
                Run("wait 0.2");
            }
        }

        // Runs one command line; false once it is `quit`.
        public bool Run(string line)
        {
            // A null separator splits on whitespace, and RemoveEmptyEntries drops the gaps, so "
            // wait   0.2 " gives the two words "wait" and "0.2", and a blank line gives none.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # do nothing but still return true, so the
            // session goes on.
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return true;
            }
            // A short line (words[1] missing), a number that does not parse or a failing script
            // all land in the catch below unless Strict is set; either way a caught error still
            // returns true.
            try
            {
                switch (words[0])
                {
                    case "quit":
                        return false;
                    case "wait":
                        // The invariant culture makes "0.2" parse with a dot whatever the
                        // machine's locale; Engine.Run gets the span to run and the frame length
                        // to step it by.
                        Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture), FrameSeconds);
                        break;
                    case "show":
                        output.Write(effects ? ShowObjects() : Show());
                        break;
                    case "mouse":
                        // Mouse button 0 is pressed at x, y with z 0, and one frame is then run.
                        Engine.PressMouseButton(0, new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0));
                        Engine.RunFrame(FrameSeconds);
                        break;
                    case "click":
                        Click(words[1]);
                        break;
                    case "call":
                        Call(words);
                        break;
                    case "trigger":
                    case "contact":
                        Touch(words);
                        break;
                    case "press":
                        Press(words);
                        break;
                    case "type":
                        // The label gets the words after its name joined by single spaces, so
                        // "type Name a   b" sets "a b"; with no words after the name it becomes
                        // empty.
                        Find(words[1]).GetComponent<UILabel>().text = string.Join(" ", words, 2, words.Length - 2);
                        break;
                    default:
                        output.WriteLine("unknown command: " + words[0]);
                        break;
                }
            }
            catch (Exception e) when (!Strict)
            {
                // A script called through reflection by `call` comes back wrapped in
                // TargetInvocationException; unwrapping it prints the script's own exception type
                // and message.
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                output.WriteLine("error: " + cause.GetType().Name + ": " + cause.Message);
            }
            return true;
        }

        // A touch on the button of that ClickType; it misses a button that is hidden or whose
        // collider is off. A button just shown is touched after the frame that first draws it.
        void Click(string name)
        {
            // Case is ignored, so "continuegame" matches ContinueGame; an unknown name throws
            // ArgumentException, which Run prints.
            ClickType type = (ClickType)Enum.Parse(typeof(ClickType), name, true);
            // The search covers inactive objects too, so a hidden button is reported as off the
            // screen rather than as not found.
            ClickManager button = Components<ClickManager>(false).Find(candidate => candidate.clickType == type);
            if (!button.gameObject.activeInHierarchy)
            {
                output.WriteLine(button.name + " is not on the screen");
                return;
            }
            // The private field is read by reflection; while it is still null, one frame is run
            // before the collider and the lock are checked.
            if (Private(button, "guiManager") == null)
            {
                Engine.RunFrame(FrameSeconds);
            }
            // A disabled collider is reported before the click lock is looked at, so a button that
            // is both gets the "is disabled" message.
            if (!button.GetComponent<Collider>().enabled)
            {
                output.WriteLine(button.name + " is disabled");
            }
            else if ((bool)Private(button, "justClick"))
            {
                output.WriteLine(button.name + " is locked for 2 s of game time after its last click");
            }
            else
            {
                button.ClickAction();
            }
        }

        /// <summary>
        /// Reads a non-public instance field of a ClickManager by its name.
        /// </summary>
        static object Private(ClickManager button, string field)
        {
            return typeof(ClickManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
        }

        // What an NGUI button wired in the inspector calls: `call GameManager.InterviewDay`. A
        // method giving an IEnumerator runs as a coroutine of its component.
        void Call(string[] words)
        {
            // "GameManager.InterviewDay" gives the component's type name and the method name; a
            // word with no dot fails on target[1] and Run prints the error.
            string[] target = words[1].Split('.');
            Component component = Named(target[0]);
            // Overloads are told apart only by name and parameter count: the words after the
            // method are its arguments, so "call X.M 3 true" picks the first public method M of
            // X's type with two parameters.
            MethodInfo method = Array.Find(component.GetType().GetMethods(), m => m.Name == target[1] && m.GetParameters().Length == words.Length - 2);
            if (method == null)
            {
                throw new ArgumentException("no method " + words[1] + " with " + (words.Length - 2) + " arguments");
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Value(words[i + 2], parameters[i].ParameterType);
            }
            object result = method.Invoke(component, values);
            // A returned IEnumerator is started as a coroutine on that component, so its steps run
            // in later frames rather than now.
            if (result is IEnumerator routine)
            {
                ((MonoBehaviour)component).StartCoroutine(routine);
            }
            else if (method.ReturnType != typeof(void))
            {
                // Any other non-void result is printed through WriteLine; a null result prints an
                // empty line.
                output.WriteLine(result);
            }
        }

        // The first component of that type, an active one if there is one.
        static Component Named(string typeName)
        {
            Component component = null;
            foreach (Component candidate in Components<Component>(false))
            {
                // The first match is kept and replaced only by an active one while it is itself
                // inactive, so the first active match in Engine.Objects order wins, or else the
                // first match of all.
                if (candidate.GetType().Name == typeName && (component == null || (!component.gameObject.activeInHierarchy && candidate.gameObject.activeInHierarchy)))
                {
                    component = candidate;
                }
            }
            if (component == null)
            {
                throw new ArgumentException("no component " + typeName);
            }
            return component;
        }

        static object Value(string word, Type type)
        {
            // Enum names ignore case; other words go through Convert.ChangeType with the invariant
            // culture, e.g. "2.5" for a float parameter gives 2.5f and "true" for a bool gives
            // true.
            return type.IsEnum ? Enum.Parse(type, word, true) : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
        }

        // `trigger X` / `contact X`: the physics engine's OnTriggerEnter / OnControllerColliderHit
        // on X with the ball (the training ball under the training), or with the named collider.
        void Touch(string[] words)
        {
            GameObject target = Find(words[1]);
            GameManager game = GameManager.instance;
            // A third word names the collider to use; without one it is the match ball.
            GameObject other = words.Length > 2 ? Find(words[2]) : game.ballObject;
            // Only when no collider was named, this walks from the target up through its parents;
            // if the target or any ancestor is the training root, the training ball is used, e.g.
            // `trigger Goal` for a goal inside a training level.
            for (Transform up = target.transform; words.Length == 2 && up != null; up = up.parent)
            {
                if (up.gameObject == game.TrainingParentObject)
                {
                    other = game.ballTrainingObject;
                }
            }
            // The target is looked up first, so a missing name throws while an inactive one is
            // only reported and gets no message.
            if (!target.activeInHierarchy)
            {
                output.WriteLine(target.name + " is not active");
            }
            else if (words[0] == "trigger")
            {
                Engine.SendTriggerEnter(target, other.GetComponent<Collider>());
            }
            else
            {
                Engine.SendControllerColliderHit(target, other.GetComponent<Collider>());
            }
        }

        // The joystick: `press Horizontal left|right|none`, `press Vertical up|down|none`,
        // `press none`, held on the d-pads of the active joysticks until changed.
        void Press(string[] words)
        {
            // A missing or unknown third word gives 0, right and up give 1, left and down give -1:
            // `press Horizontal left` sets -1, `press none` sets 0.
            int direction = words.Length < 3 ? 0 : words[2] == "right" || words[2] == "up" ? 1 : words[2] == "left" || words[2] == "down" ? -1 : 0;
            if (words[1] != "none" && words[1] != "Horizontal" && words[1] != "Vertical")
            {
                throw new ArgumentException("no axis " + words[1]);
            }
            // Only pads on active objects are set, so a hidden joystick keeps the values it had.
            List<ETCDPad> pads = Components<ETCDPad>(true);
            foreach (ETCDPad pad in pads)
            {
                // "none" passes both tests below and sets both axes; Horizontal or Vertical sets
                // only its own axis.
                if (words[1] != "Vertical")
                {
                    pad.horizontal = direction;
                }
                if (words[1] != "Horizontal")
                {
                    pad.vertical = direction;
                }
            }
            if (pads.Count == 0)
            {
                output.WriteLine("no active joystick");
            }
        }

        // The screen: the GameState, then what the active objects show, then the coin balance.
        public string Show()
        {
            // The time scale is added only when it is not 1, e.g. "state: MatchPlay (time x0.5)".
            StringBuilder text = new StringBuilder("state: " + GUIManager.instance.gameState + (Time.timeScale != 1 ? " (time x" + Time.timeScale + ")" : string.Empty) + "\n");
            // Each active object in Engine.Objects order gets at most one line, listing only its
            // non-default parts joined by "; ".
            foreach (GameObject shown in Engine.Objects)
            {
                if (!shown.activeInHierarchy)
                {
                    continue;
                }
                UILabel label = shown.GetComponent<UILabel>();
                UISlider slider = shown.GetComponent<UISlider>();
                UITexture texture = shown.GetComponent<UITexture>();
                UISprite sprite = shown.GetComponent<UISprite>();
                PlayerCustomization looks = shown.GetComponent<PlayerCustomization>();
                Rigidbody body = shown.GetComponent<Rigidbody>();
                Collider collider = shown.GetComponent<Collider>();
                List<string> parts = new List<string>();
                if (label != null && label.text != string.Empty)
                {
                    // New lines in a label become " / ", so each object stays on one line of the
                    // screen.
                    parts.Add(label.text.Replace("\n", " / "));
                }
                if (slider != null && slider.value != 0)
                {
                    parts.Add(slider.value.ToString("0.00", CultureInfo.InvariantCulture));
                }
                if (texture != null && texture.mainTexture != null)
                {
                    parts.Add("picture " + texture.mainTexture.name);
                }
                if (sprite != null && sprite.enabled && sprite.spriteName != string.Empty)
                {
                    parts.Add("sprite " + sprite.spriteName);
                }
                if (looks != null)
                {
                    parts.Add("body " + Worn(looks.PlayerBodies) + ", hair " + Worn(looks.PlayerHairs) + ", shoes " + Worn(looks.PlayerShoes));
                }
                if (body != null && body.velocity != Vector3.zero)
                {
                    parts.Add("velocity " + body.velocity);
                }
                // "disabled" is shown only for buttons, the same collider test Click makes before
                // touching one.
                if (collider != null && !collider.enabled && shown.GetComponent<ClickManager>() != null)
                {
                    parts.Add("disabled");
                }
                if (parts.Count > 0)
                {
                    text.Append(shown.name + ": " + string.Join("; ", parts) + "\n");
                }
            }
            GameManager game = GameManager.instance;
            // The kits are listed only while the uniform selection is on screen.
            if (game.SelectUniformsObject.activeInHierarchy)
            {
                text.Append("HomeKit: " + Kit(game.HomeMaterialCorA, game.HomeMaterialCorB, game.HomeMaterialCorC) + "\n");
                text.Append("AwayKit: " + Kit(game.AwayMaterialCorA, game.AwayMaterialCorB, game.AwayMaterialCorC) + "\n");
            }
            // The coin balance is always the last line, read from the store's "currency_main"
            // item.
            return text + "coins: " + StoreInventory.GetItemBalance("currency_main") + "\n";
        }

        // The effects scene's screen: the live objects and where they are.
        public string ShowObjects()
        {
            StringBuilder text = new StringBuilder();
            foreach (GameObject shown in Engine.Objects)
            {
                if (shown.activeInHierarchy)
                {
                    // An active object's name is followed by its world position.
                    text.Append(shown.name + " " + shown.transform.position + "\n");
                }
            }
            return text.ToString();
        }

        // The colours of a kit's three materials, as the uniform selection shows them.
        static string Kit(params Material[] materials)
        {
            // Each material's red, green and blue are printed to two decimals in the invariant
            // culture, e.g. (1.00, 0.50, 0.50); alpha is left out.
            return string.Join(" ", Array.ConvertAll(materials, m => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", m.color.r, m.color.g, m.color.b)));
        }

        static string Worn(GameObject[] parts)
        {
            // activeSelf ignores the parents, so a part counts as worn even while the whole
            // character is hidden; the first such index is shown, e.g. "3" for Hair3, and "-" if
            // none is.
            int worn = Array.FindIndex(parts, part => part.activeSelf);
            return worn < 0 ? "-" : worn.ToString();
        }

        public static GameObject Find(string name)
        {
            GameObject found = null;
            foreach (GameObject candidate in Engine.Objects)
            {
                // The same choice as in Named, by object name: the first active object of that
                // name, or else the first of that name.
                if (candidate.name == name && (found == null || (!found.activeInHierarchy && candidate.activeInHierarchy)))
                {
                    found = candidate;
                }
            }
            if (found == null)
            {
                throw new ArgumentException("no object named " + name);
            }
            return found;
        }

        static List<T> Components<T>(bool activeOnly)
        {
            List<T> found = new List<T>();
            foreach (GameObject candidate in Engine.Objects)
            {
                if (!activeOnly || candidate.activeInHierarchy)
                {
                    // Every component of type T on each object is added, so T of Component
                    // collects all components in Engine.Objects order.
                    found.AddRange(candidate.GetComponents<T>());
                }
            }
            return found;
        }
    }
}
