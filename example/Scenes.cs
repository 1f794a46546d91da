// The example's scenes, built as a Unity scene would hold them: the game's scripts on their objects,
// with the public fields that the scene gives them. The camera shows 60 pixels a unit around (0, 0).
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// The twelve picture names become named blank textures through Textures, in this order, for
	/// the dice of both DiceMain and Game2.
	/// </summary>
	static readonly string[] Pictures = { "Black", "Blue", "Red", "Pink", "Yellow", "Green", "1", "2", "3", "4", "5", "6" };

	/// <summary>
	/// Must run before any scene loads, since SceneManager.LoadScene only accepts names found in
	/// Engine.scenes; running it again only overwrites the same three keys.
	/// </summary>
	public static void Register() {
		Engine.scenes["Start"] = Start;
		Engine.scenes["DiceMain"] = DiceMain;
		Engine.scenes["Game2"] = Game2;
	}

	/// <summary>
	/// AddComponent on an object already in the scene runs Awake and OnEnable at once, so each
	/// object gets its Renderer, TextMesh or GUIText before the script added after it.
	/// </summary>
	static void Start() {
		MainCamera();
		GameObject loading = Put("Loading", 0, 3);
		loading.AddComponent<Renderer>();
		loading.AddComponent<LoadStartScene>();
		NewExit menu = Put("Menu", 0, -4.5f).AddComponent<NewExit>();
		MenuButton("NewGame", -4, menu.newGame);
		MenuButton("NewGame1", 0, menu.newGame1);
		MenuButton("Exit", 4, menu.exitGame);
		GameObject title = Put("Title3d", 0, -1);
		title.AddComponent<TextMesh>();
		title.AddComponent<Fix3dTextCS>().text = "لُعْبَةُ النَّرْد 1";
		GameObject guiTitle = Put("TitleGUI", 0, -2);
		guiTitle.AddComponent<GUIText>();
		FixGUITextCS fix = guiTitle.AddComponent<FixGUITextCS>();
		fix.text = "الأَلْوَان 2";
		fix.tashkeel = false;
		GameObject exampleTitle = Put("TitleExample", 0, -3);
		exampleTitle.AddComponent<GUIText>();
		exampleTitle.AddComponent<SetArabicTextExample>().text = "الرسم 3 Paint";
	}

	static void DiceMain() {
		Camera camera = MainCamera();
		GameObject button1 = Put("button1", 5.5f, 4.5f);
		// An inactive object is left out of GameObject.Find, raycasts and Update until
		// SetActive(true) wakes its components.
		button1.SetActive(false);
		DiceSwipeControl swipe = Put("DiceSwipe", 0, -4.5f).AddComponent<DiceSwipeControl>();
		swipe.dicePlayCam = camera;
		swipe.orignalDice = Die<Dice>("Dice");
		swipe.orignalDice1 = Die<Dice1>("Dice1");
		swipe.dicsTextures = Textures(Pictures);
		swipe.mytext = Label("Number", -5.5f);
		swipe.mytext1 = Label("Color", -3);
		swipe.button1 = button1;

		// The dot is a template outside the scene, so its dotControl never runs and raycasts miss
		// it; only copies made by Instantiate enter the scene and wake.
		GameObject dot = Engine.Prefab("dot");
		dot.transform.localScale = new Vector3(0.3f, 0.3f, 0.1f);
		dot.AddComponent<SpriteRenderer>();
		dot.AddComponent<dotControl>();
		dot.AddComponent<BoxCollider>();
		dot.AddComponent<Rigidbody>();
		// Size 6 gives a box from -3 to 3 in x and y, and from -0.5 to 0.5 in z.
		Paint paint = Put("Cube1", 0, 0, 6).AddComponent<Paint>();
		paint.gameObject.AddComponent<BoxCollider>();
		paint.dotBase = dot.transform;
		paint.mouseLeft = KeyCode.Mouse0;
		// The pencil lies over the right edge of Cube1 and in front of it.
		Tool("pencil", 3, 0, 2).AddComponent<AudioSource>();
		Tool("eraser", -5, 2, 1).AddComponent<AudioSource>();
		Tool("pen", -5, 0.5f, 1);
		Tool("Red", -5, -1, 1);
		Swatch("colorRed", 2.5f, new Color(1, 0, 0));
		Swatch("colorGreen", 1, new Color(0, 1, 0));
		Swatch("colorBlue", -0.5f, new Color(0, 0, 1));
		Swatch("colorYellow", -2, new Color(1, 1, 0));
	}

	static void Game2() {
		Camera camera = MainCamera();
		// Neither controller object has a collider; only the two buttons below take clicks.
		DicController both = Put("DicController", -2, -4.5f).AddComponent<DicController>();
		both.dicePlayCam = camera;
		both.orignalDice = Die<Dice>("Dice");
		both.orignalDice1 = Die<Dice1>("Dice1");
		both.dicsTextures = Textures(Pictures);
		both.mytext = Label("Number", -5.5f);
		both.mytext1 = Label("Color", -3);
		DicController1 colour = Put("DicController1", 2, -4.5f).AddComponent<DicController1>();
		colour.dicePlayCam = camera;
		colour.orignalDice = Die<Dice2>("Dice2");
		colour.dicsTextures = Textures("Red", "Blue", "Pink", "Green", "Black", "Yellow");
		UIButton("Throw", -2, both.throwdice);
		UIButton("ThrowColour", 2, colour.throwdice);
	}

	/// <summary>
	/// Every object stands at z 0; size scales x and y and depth scales z, and a Collider is the
	/// box of that scale around the position, so these set the clickable area.
	/// </summary>
	static GameObject Put(string name, float x, float y, float size = 1, float depth = 1) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.transform.localScale = new Vector3(size, size, depth);
		return g;
	}

	/// <summary>
	/// The camera is put first so Camera.main finds it; at z -10 every ray it casts starts behind
	/// all objects at z 0.
	/// </summary>
	static Camera MainCamera() {
		GameObject g = Put("Main Camera", 0, 0);
		g.transform.position = new Vector3(0, 0, -10);
		return g.AddComponent<Camera>();
	}

	/// <summary>
	/// At y 4.5, near the top of a view spanning y -5 to 5.
	/// </summary>
	static Text Label(string name, float x) {
		return Put(name, x, 4.5f).AddComponent<Text>();
	}

	static Texture[] Textures(params string[] names) {
		return names.Select(n => new Texture { name = n }).ToArray();
	}

	/// <summary>
	/// The Rigidbody is added before the script so it is already there when the script wakes on
	/// instantiation.
	/// </summary>
	static GameObject Die<T>(string name) where T : Component, new() {
		GameObject die = Engine.Prefab(name);
		die.AddComponent<Rigidbody>();
		die.AddComponent<T>();
		return die;
	}

	static void MenuButton(string name, float x, UnityAction click) {
		GameObject button = Put(name, x, 1, 3);
		button.AddComponent<Animator>();
		button.AddComponent<BoxCollider>();
		button.AddComponent<AnimatedButton>().onClick.AddListener(click);
	}

	/// <summary>
	/// Button's onClick fires only on a left release over the object that was pressed, found by
	/// raycast, so the BoxCollider is needed.
	/// </summary>
	static void UIButton(string name, float x, UnityAction click) {
		GameObject button = Put(name, x, -3, 3);
		button.AddComponent<BoxCollider>();
		button.AddComponent<Button>().onClick.AddListener(click);
	}

	static GameObject Tool(string name, float x, float y, float depth) {
		GameObject tool = Put(name, x, y, 1, depth);
		tool.AddComponent<BoxCollider>();
		tool.AddComponent<toolControl>();
		return tool;
	}

	static void Swatch(string name, float y, Color color) {
		GameObject swatch = Put(name, 5, y);
		swatch.AddComponent<SpriteRenderer>().color = color;
		swatch.AddComponent<BoxCollider>();
		swatch.AddComponent<AudioSource>();
		swatch.AddComponent<colorPicker>();
	}
}
