/*
 * Builds every object of a run once in the constructor: shared prefabs, the Player with weapons,
 * lights and camera point, controllers and city buttons, four road segments, traffic, the
 * challenger and the finish line. Make places children at offsets from their parent. Prefab leaves
 * objects inactive, so the frame loop neither starts them nor checks their colliders until
 * Instantiate copies them active. The public fields hand chosen objects to Session and the tests.
 */
using UnityEngine;

/// <summary>
/// Builds the game's scene in code, as the editor's scene and prefabs would, on the engine
/// stand-in. Prefabs are inactive objects. Colliders are boxes long enough that a bullet at 800
/// units a second, 60 frames a second, doesn't skip a car or the challenger.
/// </summary>
public class Scene
{
	/// <summary>
	/// The Player's start x and every star pickup's x; the tests measure steering and bullet x from
	/// it.
	/// </summary>
	public const float lane = 10;
	public GameObject player;
	public GameObject camera_point;
	public Renderer brake_light;
	public Renderer turbo_light;
	public GameObject shop_holder;
	public Button_City[] cities = new Button_City[4];
	public Var_Add var_add;
	public GameObject[] segments = new GameObject[4];
	public GameObject car;
	public GameObject challenger;
	public GameObject finish_line;

	public Scene()
	{
		var star = Prefab("Star");
		star.AddComponent<Star>();
		var bullet = Prefab("Bullet");
		bullet.tag = "bullet";
		bullet.AddComponent<Bullet>();
		Box(bullet, 1, 1, 4);

		player = Make("Player", null, lane, 0, 0);
		player.tag = "player";
		player.AddComponent<Player>();
		Box(player, 3, 2, 6);
		for (int i = 1; i <= 2; i++)
		{
			// i * 2 - 3 gives -1 and 1, so the weapons sit at x 9 and 11, 3 ahead of the Player,
			// and both fire the one bullet prefab.
			var weapon = Make("Weapon " + i, player, i * 2 - 3, 0, 3).AddComponent<Weapon>();
			weapon.weapon = i;
			weapon.bullet = bullet;
		}
		var brake = Make("Brake Light", player, 0, 0, -3);
		brake_light = brake.AddComponent<Renderer>();
		brake.AddComponent<Braking_Light>();
		var turbo = Make("Turbo Light", player, 0, 0, -3);
		turbo_light = turbo.AddComponent<Renderer>();
		turbo.AddComponent<Turbo>();
		// 3 up and 8 behind, which State prints as camera=-8.0 at rest; the turbo test sees it
		// ease back to -12.
		camera_point = Make("CameraPoint", player, 0, 3, -8);
		camera_point.AddComponent<CameraPoint>();
		camera_point.AddComponent<Camera_Follow>();
		camera_point.AddComponent<Follow_Mouse>();

		Make("GamePlay_Controller").AddComponent<GamePlay_Controller>();
		// The ad SDK's object: nothing shows a banner here.
		Make("HeyZap");
		// No sound here.
		var audio = Make("Audio_Controller");
		Make("Button_Accelerate").AddComponent<Button_Accelerate>();
		Make("Button_Shoot").AddComponent<Button_Shoot>();
		var canvas_city = Make("Canvas_City");
		canvas_city.AddComponent<Canvas_City>();
		for (int i = 0; i < cities.Length; i++)
		{
			// Buttons carry 1 to 4, so Session's city N clicks cities[N - 1].
			cities[i] = Make("Button_City " + (i + 1), canvas_city).AddComponent<Button_City>();
			cities[i].city = i + 1;
			cities[i].audio_controller = audio;
		}
		shop_holder = Make("Shop_Controller");
		var shop = Prefab("Shop");
		shop.AddComponent<Renderer>();
		shop_holder.AddComponent<Shop_Controller>().shop = shop;
		var_add = Make("Var_Add").AddComponent<Var_Add>();

		// Road: four segments of their own lengths, each spawning the next.
		for (int i = 0; i < segments.Length; i++)
			segments[i] = Prefab("Level " + (i + 1));
		// Lengths are 300, 350, 400 and 450 for segments 0 to 3, which is how the tests tell which
		// segment was chosen.
		for (int i = 0; i < segments.Length; i++)
			Segment(segments[i], 300 + i * 50, star);
		var level_start = Make("Level_Start").AddComponent<Level_Start>();
		level_start.level = segments;
		level_start.level_qty = segments.Length;

		// Traffic.
		car = Prefab("Car");
		// The body, not the car root, carries the tag, the Vehicle script and the box, so a
		// Vehicle found by type is the body's.
		var body = Make("Body", car);
		body.tag = "vehicle";
		var vehicle = body.AddComponent<Vehicle>();
		Box(body, 3, 2, 16);
		vehicle.effect_hit = star;
		vehicle.turn_light_left = TurnLight(car, -1.5f);
		vehicle.turn_light_right = TurnLight(car, 1.5f);
		// Centred 12 ahead and 8 long, this box spans 8 to 16 ahead of the root, just past the
		// body's box, which spans 8 either way.
		var detector = Make("Vehicle_Detector", car, 0, 0, 12);
		detector.AddComponent<Vehicle_Detector>().parent = body;
		Box(detector, 3, 2, 8);
		var surpass = Make("Vehicle_Surpass_Detector", car, 0, 0, 10);
		surpass.AddComponent<Vehicle_Surpass_Detector>();
		// 20 wide and 2 long: against the Player's 3-wide box it overlaps whenever their x differ
		// by under (20 + 3) / 2 = 11.5.
		Box(surpass, 20, 2, 2);
		var creator = Make("Vehicle_Creator", null, 0, 0, 400).AddComponent<Vehicle_Creator>();
		creator.@object = new[] { car };
		var set = Prefab("Vehicle_Set_Parent");
		set.AddComponent<Vehicle_Set_Parent>();
		for (int i = 0; i < 2; i++)
		{
			var child = Make("Vehicle_Set_Child", set, 0, 0, i * 40);
			child.AddComponent<Renderer>();
			child.AddComponent<Vehicle_Set_Child>().@object = new[] { car };
		}
		Make("Vehicle_Set").AddComponent<Vehicle_Set>().@object = new[] { set };

		// Challenger.
		var score = Prefab("Score");
		Make("Score_Big", score).AddComponent<Score_Big>();
		challenger = Prefab("Challenger");
		var rival = Make("Body", challenger);
		var rival_script = rival.AddComponent<Challenger>();
		Box(rival, 3, 2, 16);
		rival_script.effect_hit = star;
		rival_script.effect_hit_big = star;
		rival_script.effect_score_big = score;
		rival_script.challenger = challenger;
		var rival_detector = Make("Challenger_Detector", challenger, 0, 0, 14);
		rival_detector.AddComponent<Challenger_Detector>();
		Box(rival_detector, 6, 2, 12);
		for (int i = -1; i <= 1; i += 2)
		{
			var side = Make("Challenger_Sides", challenger, i * 2.5f, 0, 0);
			side.AddComponent<Challenger_Sides>().spark = star;
			Box(side, 1, 2, 14);
		}
		Make("Challenger_Object").AddComponent<Challenger_Object>().player_object_prefab = new[] { challenger };

		finish_line = Make("FinishLine", null, 0, 0, 3000);
		finish_line.AddComponent<FinishLine>();
	}

	/// <summary>A road segment: guard rails at the Player's limits, two stars, a Times pickup and scenery.</summary>
	private void Segment(GameObject segment, float length, GameObject star)
	{
		var level = segment.AddComponent<Level>();
		level.level = segments;
		level.level_qty = segments.Length;
		level.distance = length;
		for (int i = -1; i <= 1; i += 2)
		{
			// Rails stand at -13 - 2 = -15 and 16 + 2 = 18, halfway along and as long as the
			// segment. Boxes overlap when their centres differ by under half their summed widths,
			// here (2 + 3) / 2 = 2.5, so a Player clamped at either limit, 2 from the rail,
			// touches it.
			var rail = Make("GuardRail", segment, i < 0 ? Player.limit_left - 2 : Player.limit_right + 2, 0, length / 2);
			rail.AddComponent<GuardRail>().spark = star;
			Box(rail, 2, 2, length);
			Make("Scenery", segment, i * 30, 0, length / 2).AddComponent<Random_Flip>();
		}
		for (int i = 0; i < 2; i++)
		{
			// At a quarter and three quarters of the length, 75 and 225 for a 300 segment; the
			// second is the big one.
			var pickup = Make("PowerUp_Star", segment, lane, 0, length / 4 + i * length / 2);
			var power_up = pickup.AddComponent<PowerUp_Star>();
			power_up.big = i == 1;
			power_up.effect_star = star;
			pickup.AddComponent<RotateObjects>().angle = "Y";
			Box(pickup, 2, 2, 2);
		}
		var times = Make("Times", segment, 0, 0, length / 2);
		times.AddComponent<Times>();
		Box(times, 2, 2, 2);
	}

	private static GameObject TurnLight(GameObject car, float x)
	{
		var light = Make("Turn_Light", car, x, 0, -8);
		light.AddComponent<Renderer>();
		light.AddComponent<Turn_Light>();
		light.SetActive(false);
		return light;
	}

	/// <summary>
	/// The parent is set while the object is still at the origin, then the position adds the
	/// parent's world position, so x, y and z are offsets from the parent, or world coordinates
	/// when there is none.
	/// </summary>
	private static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var obj = new GameObject(name);
		obj.transform.parent = parent?.transform;
		obj.transform.position = new Vector3(x, y, z) + (parent == null ? new Vector3() : parent.transform.position);
		return obj;
	}

	private static GameObject Prefab(string name)
	{
		var obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	private static void Box(GameObject obj, float x, float y, float z)
	{
		obj.AddComponent<Collider>().size = new Vector3(x, y, z);
	}
}
