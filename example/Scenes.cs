// Unity's part: builds each scene that the scripts load, as the editor's scene files would, with
// the objects named, tagged and wired as the scripts look them up. The public fields set here are
// the inspector's; art and sound are blank placeholders with names. One world unit is one pixel of
// a 640-high screen.
using UnityEngine;

public static class Scenes {

	public static void Register () {
		// Keys are the names that scripts pass to LoadLevel, and Engine.Load indexes this
		// dictionary, so a name not listed here throws KeyNotFoundException.
		Engine.scenes["Title"] = Title;
		Engine.scenes["Description"] = Description;
		Engine.scenes["Play"] = Play;
		Engine.scenes["Result"] = ResultScene;
		Engine.scenes["CollectionScene"] = Collection;
		Engine.scenes["CollectinDetail"] = Detail;
		// Registered under the path that Resources.Load is given, so that call returns this object
		// rather than a blank texture; Prefab takes it out of the scene list.
		Engine.assets["Prefab/number"] = Engine.Prefab(Make("number", null, 0, 0, 0, "number"));
	}

	// An object at a local position; a renderer when a texture is named, a box when it has a size.
	static GameObject Make (string name, Transform parent, float x, float y, float z, string texture = null, float width = 0, float height = 0) {
		GameObject g = new GameObject(name);
		// The parent is set before the local position, so x, y and z are offsets from the parent's
		// position.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		if (texture != null) g.AddComponent<Renderer>().material = new Material { name = texture, mainTexture = Tex(texture) };
		// Only objects given a size get a box, and its depth is 10: a button at z 0 spans z -5 to
		// 5.
		if (width > 0) {
			g.transform.localScale = new Vector3(width, height, 10);
			g.AddComponent<Collider>();
		}
		return g;
	}

	static Texture Tex (string name) { return new Texture { name = name }; }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	static Camera MainCamera (Transform parent, float y, float z) {
		GameObject g = Make("Main Camera", parent, 0, y, z);
		g.tag = "MainCamera";
		Camera camera = g.AddComponent<Camera>();
		// 320 is half of the 640 world units shown vertically, so one unit is one pixel; at
		// 1136x640 the half width is 568.
		camera.orthographicSize = 320;
		return camera;
	}

	// The camera and a background plane behind everything.
	static Camera Base (string background) {
		// Its box spans z 5 to 15 and catches taps that miss everything else. From a camera at z
		// -10 a button's box (front face at z -5) is 5 away and this one 15, so buttons win.
		Make("Bg", null, 0, 0, 10, background, 2000, 700);
		return MainCamera(null, 0, -10);
	}

	// A button tagged "button" with its script's on and off textures.
	static GameObject Button<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject g = Make(name, null, x, y, 0, name, 240, 80);
		g.tag = "button";
		T script = g.AddComponent<T>();
		// T must declare public fields named onTexture and offTexture; otherwise GetField gives
		// null and SetValue throws.
		typeof(T).GetField("onTexture").SetValue(script, Tex(name + "_on"));
		typeof(T).GetField("offTexture").SetValue(script, Tex(name + "_off"));
		return g;
	}

	static void ClickSound () {
		GameObject g = Make("buttonManageCommon", null, 0, 0, 0);
		g.AddComponent<AudioSource>();
		g.AddComponent<buttonManageCommon>().audioClipHit = Clip("click");
	}

	static void IconShow () {
		Make("imobileIcon", null, 0, 0, 0).AddComponent<IMobileIconReceiver>();
		Make("ImobileIconShow", null, 0, 0, 0).AddComponent<ImobileIconShow>();
	}

	static void Title () {
		MainCamera(null, 0, -10);
		BgChanger changer = Make("BgChanger", null, 0, 0, 0).AddComponent<BgChanger>();
		changer.bgPlane = Make("bgPlane", null, 0, 0, 10, "bg_title", 2000, 700);
		changer.bgPlane4s = Make("bgPlane4s", null, 0, 0, 10, "bg_title_4s", 2000, 700);
		// Only bgPlane is live when the scene starts.
		changer.bgPlane4s.active = false;
		Button<start>("PlayButton", 0, -40);
		Button<collection>("CollectionButton", 0, -140);
		Button<explanation>("DescriptionButton", -300, -140);
		Button<ranking>("RankingButton", 300, -140);
		Button<goodApp>("OsusumeButton", 0, -240);
		Make("line", null, -400, -240, 0, "line", 100, 80).AddComponent<line_twi>();
		// twitter has a box but no script, unlike line.
		Make("twitter", null, 400, -240, 0, "twitter", 100, 80);
		Make("BestScore", null, 0, 0, 0).AddComponent<BestScore>();
		ClickSound();
		GameObject ad = Make("Ad", null, 0, 0, 0);
		ad.tag = "Ad";
		AdController banner = ad.AddComponent<AdController>();
		banner.mediaId = "YOUR_MEDIA_ID";
		banner.spotId = 1;
		banner.rotationTime = 30;
		// Prefab takes the ad out of the scene, so its AdController does not run on this object.
		// The fields set above and the tag carry into each Instantiate copy.
		Make("AdsManager", null, 0, 0, 0).AddComponent<AdsManager>().AdPrefab = Engine.Prefab(ad);
		Make("AndroidBackBtn", null, 0, 0, 0).AddComponent<AndroidBackBtn>();
		IconShow();
	}

	static void Description () {
		Base("bg_description");
		Button<top>("TitleButton", 0, -240);
	}

	// The course runs right along y -291. MoveObject carries the main camera, the player, the
	// hitter, the start cube, the touch area BgStage (in front of the course) and EndLine at the
	// left edge. The UI camera looks at its own world from z 30: score, cut-in and tap mode.
	static void Play () {
		Make("GameLevel", null, 0, 0, 0).AddComponent<GameLevel>();
		GameObject music = Make("Bgm", null, 0, 0, 0);
		music.AddComponent<AudioSource>();
		Bgm bgm = music.AddComponent<Bgm>();
		bgm.nomalBgm = Clip("bgm_normal");
		bgm.specialBgm = Clip("bgm_special");

		GameObject ui = Make("UICamera", null, 0, 0, 30);
		Camera uiCamera = ui.AddComponent<Camera>();
		ui.AddComponent<AudioSource>().clip = Clip("cutin");
		GameObject cutin = Make("Cutin", null, 0, 0, 40, "cutin");
		Make("CutinChara", cutin.transform, -67.3f, 4.42f, 0, "cutin_chara");
		GameObject renda = Make("Renda", null, 0, 0, 40);
		GameObject rendaBtn = Make("RendaBtn", renda.transform, 0, -16, 0, "renda", 30, 12);
		rendaBtn.AddComponent<RendaBtn>();
		// Hides both objects with their children, so RendaBtn's box takes no ray or trigger until
		// they are set active again.
		cutin.SetActiveRecursively(false);
		renda.SetActiveRecursively(false);

		GameObject move = Make("MoveObject", null, 0, 0, 0);
		MoveController controller = move.AddComponent<MoveController>();
		controller.uiCamera = uiCamera;
		controller.rendaBtn = rendaBtn;
		move.AddComponent<Timer>();
		CutIn cutIn = ui.AddComponent<CutIn>();
		cutIn.cutin = cutin;
		cutIn.renda = renda;
		cutIn.moveObj = move;
		// A child of MoveObject at local (0, -100, -100), so the main camera follows MoveObject
		// along the course.
		MainCamera(move.transform, -100, -100);
		// At 1136x640, halfWidth is 568. TopLeft (-568, 220) and BottomRight (568, -420) then sit
		// on the main camera's view edges, since the camera's y is -100 and its half height is
		// 320.
		float halfWidth = 320f * Screen.width / Screen.height;
		UIViewport viewport = ui.AddComponent<UIViewport>();
		viewport.topLeft = Make("TopLeft", move.transform, -halfWidth, 220, 0).transform;
		viewport.bottomRight = Make("BottomRight", move.transform, halfWidth, -420, 0).transform;
		viewport.fullSize = 32;

		GameObject hitter = Make("Hitter", move.transform, -300, -291, -1, "hitter", 60, 60);
		hitter.tag = "hitter";
		// Hidden from look, but its box still takes part in rays and triggers.
		hitter.renderer.enabled = false;
		hitter.AddComponent<Hitter>();
		Make("HitterPosition", move.transform, -300, -291, -1);
		GameObject playerObj = Make("Player", move.transform, -420, -291, -1);
		playerObj.AddComponent<AudioSource>();
		Player player = playerObj.AddComponent<Player>();
		player.chargeClip = Clip("charge");
		player.shotClip = Clip("shot");
		player.chargeparticle = Make("ChargeParticle", playerObj.transform, 0, 0, 0).AddComponent<ParticleSystem>();
		Make("Chara", playerObj.transform, 0, 0, 0, "nyan1");
		Make("PlayGuidance", playerObj.transform, 150, 80, 0, "guidance");
		Make("EndLine", move.transform, -520, -100, 0, null, 10, 2000).AddComponent<EndScript>();
		Make("StartCube", move.transform, -200, -291, -1, "start_cube", 40, 200).tag = "startCube";
		// From the main camera at z -100, a ray meets this box (z -25 to -15) before any course
		// box near z 0. So touches land on BgStage, and tap Hitter finds no camera.
		Make("BgStage", move.transform, 0, -100, -20, null, 2000, 640);

		GameObject stage = Make("Stage", null, 0, 0, 0, "stage", 1545, 640);
		stage.AddComponent<Stage>();
		GameObject target = Make("Target", null, 0, 0, 0, "target", 80, 80);
		target.tag = "target";
		target.AddComponent<AudioSource>().clip = Clip("hit");
		// The particle field points at the Target's own ParticleSystem; Engine.Copy remaps it, so
		// each instantiated target gets its own.
		target.AddComponent<Target>().particle = target.AddComponent<ParticleSystem>();
		Make("HitDamage", target.transform, 0, 0, -1, "hit_damage");
		GameObject generater = Make("Generater", null, 0, 0, 0);
		// Prefab takes Stage out of the scene list, so it appears only through copies.
		generater.AddComponent<StageGenerater>().stagePref = Engine.Prefab(stage);
		generater.AddComponent<TargetGenerater>().targetPref = Engine.Prefab(target);
		generater.AddComponent<Score>();
		Make("ImobileIconFalse", null, 0, 0, 0).AddComponent<ImobileIconFalse>();
	}

	static void ResultScene () {
		Camera camera = Base("bg_result");
		Make("Result", null, 0, 0, 0).AddComponent<Result>().rankPlane = Make("RankPlane", null, -300, 40, 0, "rank");
		Make("SendScoreRanking", null, 0, 0, 0).AddComponent<SendScoreRanking>();
		GameObject buttons = Make("UIButtonAction", null, 0, 0, 0);
		// Both buttons are children of UIButtonAction, with boxes but no scripts; that script
		// holds their on and off textures and the scene camera.
		Make("TitleButton", buttons.transform, -200, -240, 0, "title", 240, 80);
		Make("RetryButton", buttons.transform, 200, -240, 0, "retry", 240, 80);
		UIButtonAction action = buttons.AddComponent<UIButtonAction>();
		action.uiCamera = camera;
		action.onTextureTitle = Tex("TitleButton_on");
		action.offTextureTitle = Tex("TitleButton_off");
		action.onTextureRetry = Tex("RetryButton_on");
		action.offTextureRetry = Tex("RetryButton_off");
		Make("AidAdContoller", null, 0, 0, 0).AddComponent<AidAdContoller>();
		IconShow();
	}

	static void Collection () {
		Base("bg_collection");
		CollectionScript script = Make("CollectionScript", null, 0, 0, 0).AddComponent<CollectionScript>();
		for (int i = 1; i <= 6; i++) {
			// Three to a row: x is -300, 0 or 300 by (i-1)%3, and y is 120 for stages 1 to 3 and
			// -140 for 4 to 6, so stage5 sits at (0, -140).
			float x = -300 + (i - 1) % 3 * 300, y = 120 - (i - 1) / 3 * 260;
			Make("stage" + i, null, x, y, 0, "col_stage" + i, 200, 200).tag = "button";
			// Each lock sits on its stage's spot at z -1, without a box, and goes into
			// CollectionScript's field loc1 to loc6 by reflection.
			typeof(CollectionScript).GetField("loc" + i).SetValue(script, Make("lock" + i, null, x, y, -1, "lock"));
		}
		GameObject back = Make("back", null, -450, 260, 0, "back", 120, 80);
		back.tag = "button";
		back.AddComponent<BackScript>();
		ClickSound();
	}

	static void Detail () {
		Base("bg_detail");
		GameObject clothes = Make("Clothes", null, 0, 40, 0, "before");
		clothes.AddComponent<CollectinDetailBgPlane>();
		ChengeNameScript plate = Make("NamePlate", null, 0, -240, 0, "name").AddComponent<ChengeNameScript>();
		// Fills ChengeNameScript's fields name1 to name6 with materials of the same names.
		for (int i = 1; i <= 6; i++) typeof(ChengeNameScript).GetField("name" + i).SetValue(plate, new Material { name = "name" + i });
		Make("buttonManageCollection", null, 0, 0, 0).AddComponent<buttonManageCollection>().Clothes = clothes;
		// These three buttons have boxes but no script or tag.
		Make("purasuButton", null, 400, 40, 0, "purasu", 100, 100);
		Make("minasuButton", null, -400, 40, 0, "minasu", 100, 100);
		Make("backButton", null, -450, 260, 0, "backButton", 120, 80);
	}
}
