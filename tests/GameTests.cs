/*
 * Each test starts a fresh Session with Play or Restart, types commands and asserts on the
 * statics, scene objects and preference file the game leaves behind. That state is shared by the
 * whole process, so tests run one at a time and each rebuilds it first. Timings follow from 60
 * frames a second: a wait of s seconds plays round(s * 60) frames. Car copies the traffic prefab
 * next to the Player to stage a meeting without waiting for spawns.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One short test for each thing the game does, then the rules they rest on, played through the example's scene.</summary>
public class GameTests
{
	/// <summary>A fresh start of the program with no saved preferences, then the typed commands.</summary>
	private static Session Play(params string[] commands)
	{
		// Deleting the preference file makes the saved city fall back to 1.
		PlayerPrefs.DeleteAll();
		return Restart(commands);
	}

	/// <summary>A restart: a new scene and the statics a new process has; saved preferences stay.</summary>
	private static Session Restart(params string[] commands)
	{
		// Otherwise the previous test's objects would stay in the engine's list and be found by
		// type. Score and the counters are left to the run's start, which the first test checks.
		Engine.Clear();
		Controller.can_play = false;
		Controller.money = 0;
		Controller.level = 1;
		Canvas_GameMode.gamemode = 1;
		Canvas_City.city = 1;
		Mission_Moto.crossed_finishline = false;
		UnityEngine.Random.InitState(1);
		var session = new Session();
		Type(session, commands);
		return session;
	}

	private static void Type(Session session, params string[] commands)
	{
		foreach (var command in commands)
			session.Run(command);
	}

	/// <summary>Plays frame by frame until the condition holds, at most the given seconds.</summary>
	private static void Until(Session session, Func<bool> condition, float seconds)
	{
		for (int frame = 0; !condition(); frame++)
		{
			// Each step is wait 0.02, one frame, so the limit is seconds * 60 frames.
			Assert.True(frame < seconds * 60, "not within " + seconds + " s");
			session.Run("wait 0.02");
		}
	}

	private static T[] All<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectsOfType<T>();
	}

	/// <summary>A car of the scene's traffic, placed at an offset from the Player.</summary>
	private static Vehicle Car(Session session, float x, float z)
	{
		// The copy is appended to the engine's object list last, so its body's Vehicle is the last
		// one found.
		var car = UnityEngine.Object.Instantiate(session.scene.car);
		car.transform.position = session.scene.player.transform.position + new Vector3(x, 0, z);
		return All<Vehicle>().Last();
	}

	[Fact]
	public void Start_resets_the_run_and_a_click_starts_play()
	{
		Controller.paused = true;
		Controller.score = 5;
		// Nonzero values set before the start show that the run's start resets them.
		Distance_Controller.distance = HighSpeed_Controller.highspeed = WrongWay_Controller.wrongway = 5;
		var session = Play("wait 1");
		Assert.False(Controller.paused || Controller.can_play);
		Assert.Equal(0, Controller.score + Distance_Controller.distance + HighSpeed_Controller.highspeed + WrongWay_Controller.wrongway);
		Assert.Equal(0, Player.speed);
		session.Run("click");
		session.Run("wait 0.05");
		Assert.True(Controller.can_play);
	}

	[Fact]
	public void Drive_speeds_up_to_the_top_speed_and_steers_within_the_limits()
	{
		var session = Play("click", "wait 5.5");
		var player = session.scene.player.transform;
		Assert.Equal(100, Player.speed_actual);
		// Speed climbs 20 a second to 100 in 5 s, covering about 250, then 0.5 s at 100 adds about
		// 50.
		Assert.InRange(player.position.z, 250, 300);
		Assert.False(Player.braking || session.scene.brake_light.enabled);
		session.Run("down LeftArrow");
		session.Run("wait 0.5");
		// Steering moves 20 a second, so 0.5 s takes x from 10 to about 0; one more second would
		// reach -20, which the clamp holds at -13.
		Assert.Equal(Scene.lane - 10, player.position.x, 0.5);
		session.Run("wait 1");
		Assert.Equal(Player.limit_left, player.position.x);
		Assert.False(Player.crashed);
	}

	[Fact]
	public void Turbo_adds_40_shows_its_light_eases_the_camera_back_and_brakes_after()
	{
		var session = Play("click", "wait 5.5", "down S", "wait 2.5");
		var camera = session.scene.camera_point.transform;
		var player = session.scene.player.transform;
		// From 100 to the turbo's 140 at 20 a second takes 2 s.
		Assert.Equal(140, Player.speed_actual);
		Assert.True(Player.turbo && session.scene.turbo_light.enabled);
		Assert.False(session.scene.brake_light.enabled);
		Assert.Equal(-12, camera.position.z - player.position.z, 0.2);
		session.Run("up S");
		session.Run("wait 1");
		// With turbo off the asked speed falls to 100, below the actual 140, so the Player brakes;
		// dropping 40 at 20 a second takes 2 s.
		Assert.True(Player.braking && session.scene.brake_light.enabled);
		Assert.False(Player.turbo || session.scene.turbo_light.enabled);
		session.Run("wait 1.1");
		Assert.Equal(100, Player.speed_actual);
		Assert.False(Player.braking || session.scene.brake_light.enabled);
		Assert.Equal(-8, camera.position.z - player.position.z, 0.2);
	}

	[Fact]
	public void Shoot_fires_one_bullet_from_each_weapon_that_is_gone_after_4_seconds()
	{
		var session = Play("wait 0.1", "down A", "wait 0.5");
		var bullets = All<Bullet>();
		Assert.Equal(2, bullets.Length);
		Assert.Equal(new[] { Scene.lane - 1, Scene.lane + 1 }, bullets.Select(b => b.transform.position.x).OrderBy(x => x));
		Assert.All(bullets, b => Assert.Equal(3 + 800 * 28 / 60f, b.transform.position.z, 0));
		session.Run("wait 3.6");
		Assert.Empty(All<Bullet>());
	}

	[Fact]
	public void Road_starts_at_the_levels_segment_and_spawns_and_removes_segments()
	{
		var session = Play("wait 0.02");
		Assert.Equal(300, All<Level>().Single().distance);
		session.Run("click");
		session.Run("wait 0.1");
		Assert.Equal(new[] { 0f, 300f }, All<Level>().Select(l => l.transform.position.z));
		Until(session, () => All<Level>().Length == 3, 4);
		Assert.InRange(session.scene.player.transform.position.z, 100, 102);
		Until(session, () => All<Level>().First().transform.position.z > 0, 15);
		Assert.InRange(session.scene.player.transform.position.z, 800, 802);
	}

	[Fact]
	public void Level_start_picks_segment_level_minus_1_mod_4_in_mode_1_for_levels_1_to_20()
	{
		Play("level 6", "wait 0.02");
		// Level 6 gives (6 - 1) mod 4 = 1, segments[1], 350 long; level 21 is past 20, so no
		// segment is placed.
		Assert.Equal(350, All<Level>().Single().distance);
		Play("level 21", "wait 0.02");
		Assert.Empty(All<Level>());
	}

	[Fact]
	public void A_city_chosen_is_saved_and_picks_the_first_segment_after_a_restart()
	{
		Play("city 3");
		Assert.Equal(3, Canvas_City.city);
		// Restart keeps the preference file but sets the static back to 1, so the 3 read back
		// comes from the saved value; mode 2 then picks segments[2], 400 long.
		Restart("mode 2", "wait 0.02");
		Assert.Equal(3, Canvas_City.city);
		Assert.Equal(400, All<Level>().Single().distance);
	}

	[Fact]
	public void Traffic_spawns_ahead_of_the_player_only_while_play_is_on()
	{
		var session = Play("wait 5");
		Assert.Empty(All<Vehicle>());
		session.Run("click");
		session.Run("wait 6");
		var cars = All<Vehicle>();
		Assert.All(cars, v => Assert.True(v.transform.position.z > session.scene.player.transform.position.z));
		// Vehicle_Creator's lanes and Vehicle_Set_Parent's.
		Assert.Contains(cars, v => new[] { -13.75f, -4.29f, 1.22f }.Contains(v.transform.position.x));
		Assert.Contains(cars, v => new[] { -13.3f, -4.42f, 5.41f }.Contains(v.transform.position.x));
	}

	[Fact]
	public void Traffic_drives_forward_is_overtaken_and_removed_behind()
	{
		var session = Play("click", "wait 6.5");
		int score = Controller.score;
		var car = Car(session, -6, 20);
		float z = car.transform.position.z;
		session.Run("wait 0.5");
		// Traffic moves 40 a second, so 0.5 s adds 20, and passing it earns the Player's 100.
		Assert.Equal(z + 40 * 0.5f, car.transform.position.z, 1);
		Assert.Equal(score + 100, Controller.score);
		Until(session, () => !car, 4);
		Assert.InRange(session.scene.player.transform.position.z - car.transform.position.z, 120, 122);
	}

	[Fact]
	public void A_guard_rail_sparks_on_contact_and_the_7th_contact_crashes_then_the_camera_drifts_on()
	{
		var session = Play("click", "wait 5.5", "down RightArrow");
		// crash_check counts rail contacts; the first leaves one spark Star, gone within 0.05 s.
		Until(session, () => GuardRail.crash_check == 1, 2);
		Assert.Single(All<Star>());
		session.Run("wait 0.05");
		Assert.Empty(All<Star>());
		Until(session, () => GuardRail.crash_check == 6, 2);
		Assert.False(Player.crashed);
		Until(session, () => Player.crashed, 2);
		Assert.Equal(0, GuardRail.crash_check);
		var camera = session.scene.camera_point.transform;
		float z = camera.position.z;
		session.Run("wait 9");
		Assert.Equal(0, Player.speed_actual);
		// The Player has stopped, yet the camera point goes on about 320 in 9 s.
		Assert.InRange(camera.position.z - z, 315, 325);
	}

	[Fact]
	public void A_car_rear_ended_crashes_the_player_while_side_contact_only_shoves()
	{
		var session = Play("click", "wait 6.5");
		Car(session, 2.5f, 0);
		session.Run("wait 0.1");
		// A car 2.5 to the right, alongside, pushes the Player left by half a unit to one unit
		// without crashing it.
		Assert.InRange(session.scene.player.transform.position.x, Scene.lane - 1, Scene.lane - 0.5f);
		Assert.False(Player.crashed);
		Car(session, 0, 30);
		// A car 30 ahead in the Player's lane is caught within the second, a rear-end crash.
		session.Run("wait 1");
		Assert.True(Player.crashed);
	}

	[Fact]
	public void Bullets_hitting_a_car_are_consumed_and_the_5th_hit_stops_it()
	{
		// Play is off, so the Player stays at x 10, and the car 40 ahead in that lane takes both
		// weapons' bullets, at x 9 and 11.
		var session = Play("wait 0.1");
		var car = Car(session, 0, 40);
		session.Run("down A");
		session.Run("wait 0.1");
		session.Run("down A");
		session.Run("wait 0.2");
		Assert.Empty(All<Bullet>());
		// Two shots fire four bullets, all consumed; life reaching 0 still isn't a wreck, and the
		// next shot lands the 5th hit.
		Assert.Equal(0, car.life);
		Assert.False(car.crashed);
		session.Run("down A");
		session.Run("wait 0.2");
		Assert.True(car.crashed);
		float z = car.transform.position.z;
		session.Run("wait 1");
		Assert.Equal(z, car.transform.position.z);
	}

	[Fact]
	public void The_challenger_spawns_240_to_339_ahead_and_paces_the_player_30_to_600_ahead()
	{
		var session = Play("wait 0.02");
		Assert.InRange(All<Challenger>().Single().transform.position.z, 240, 339);
		session.Run("click");
		for (int i = 0; i < 8; i++)
		{
			session.Run("wait 1");
			Assert.InRange(All<Challenger>().Single().transform.position.z - session.scene.player.transform.position.z, 30, 600);
		}
	}

	[Fact]
	public void The_challenger_wrecks_on_the_11th_hit_scores_1000_after_0_8_s_and_a_new_one_comes_600_to_799_ahead()
	{
		var session = Play("wait 3");
		var rival = All<Challenger>().Single();
		// At the rival's x both bullets of each shot hit it: five shots give 10 hits, and the next
		// shot gives the 11th.
		session.scene.player.transform.position = new Vector3(rival.transform.position.x, 0, 0);
		for (int i = 0; i < 5; i++)
			Type(session, "down A", "wait 0.1");
		session.Run("wait 1");
		Assert.False(rival.crashed);
		Type(session, "down A", "wait 0.02");
		Until(session, () => rival.crashed, 1);
		// Still 0 after 0.7 s and 1000 after 0.85 s, which puts the scoring at 0.8 s.
		session.Run("wait 0.7");
		Assert.Equal(0, Controller.score);
		session.Run("wait 0.15");
		Assert.Equal(1000, Controller.score);
		Until(session, () => All<Challenger>().Single() != rival, 5);
		Assert.InRange(All<Challenger>().Single().transform.position.z - rival.transform.position.z, 600, 799);
	}

	[Fact]
	public void Stars_score_500_and_1000_the_times_pickup_weaves_and_is_taken_and_pickups_spin()
	{
		var session = Play("click", "wait 3.75");
		Assert.Equal(0, Controller.score);
		session.Run("wait 0.5");
		// The first star, a quarter along segment 0, scores 500, and the big one at three quarters
		// scores 1000.
		Assert.Equal(500, Controller.score);
		session.Run("wait 2");
		Assert.Equal(1500, Controller.score);
		Assert.All(All<RotateObjects>(), r => Assert.True(r.transform.eulerAngles.y > 0));
		var times = All<Times>().First();
		Assert.InRange(times.transform.position.x, -12, 4);
		session.scene.player.transform.position = times.transform.position;
		session.Run("wait 0.05");
		Assert.False(times);
	}

	[Fact]
	public void The_finish_line_scrolls_toward_the_player_and_is_crossed()
	{
		var session = Play("click", "wait 10");
		var line = session.scene.finish_line.transform;
		Assert.InRange(line.position.z, 2000, 2200);
		Assert.False(Mission_Moto.crossed_finishline);
		Until(session, () => Mission_Moto.crossed_finishline, 10);
		Assert.True(session.scene.player.transform.position.z >= line.position.z);
	}

	[Fact]
	public void Opening_the_shop_twice_makes_one_menu_shop_under_the_shop_holder()
	{
		// Two opens in one frame and a third later must still leave one menu_shop.
		var session = Play("shop", "shop", "wait 0.5", "shop", "wait 1");
		var menu = All<Renderer>().Where(r => r.name == "menu_shop");
		Assert.Equal(session.scene.shop_holder.transform, menu.Single().transform.parent);
	}

	[Fact]
	public void The_money_grant_wipes_saved_preferences_then_adds_and_saves_10_000_000()
	{
		var session = Play("grant");
		// Set between the grant and the frame it acts in, so the grant's wipe clears city too.
		PlayerPrefs.SetInt("city", 3);
		session.Run("wait 0.02");
		Assert.Equal(10000000, Controller.money);
		Assert.Equal(10000000, PlayerPrefs.GetInt("money", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("city", 0));
	}

	[Fact]
	public void About_4_in_9_scenery_objects_are_mirrored()
	{
		var session = Play("wait 0.02");
		for (int i = 0; i < 50; i++)
			UnityEngine.Object.Instantiate(session.scene.segments[0]);
		session.Run("wait 0.05");
		var scenery = All<Random_Flip>();
		Assert.InRange(scenery.Count(r => r.transform.localScale.x < 0) / (float)scenery.Length, 0.35, 0.55);
	}

	[Fact]
	public void A_command_it_cant_read_is_refused_and_changes_nothing()
	{
		var session = Play();
		foreach (var line in new[] { "jump", "wait", "wait x", "down Q", "city 5", "level -1" })
			Assert.Throws<FormatException>(() => session.Run(line));
		Assert.Equal(0, session.frames);
		Assert.Equal(1, Controller.level);
	}

	[Fact]
	public void A_turning_car_blinks_its_indicator_stays_on_the_road_and_a_car_behind_another_crawls()
	{
		var session = Play("wait 0.1");
		var car = Car(session, 15, 50);
		car.turn = car.turn_right = true;
		var light = car.turn_light_right.GetComponent<Renderer>();
		session.Run("wait 0.1");
		bool lit = light.enabled;
		session.Run("wait 0.1");
		// The indicator's state differs across 0.1 s, so it blinks.
		Assert.NotEqual(lit, light.enabled);
		Assert.False(car.turn_light_left.activeSelf);
		session.Run("wait 1");
		Assert.Equal(Vehicle.limit_right, car.transform.position.x);
		// Its x offset puts it at 10 + limit_right - 10 = limit_right, in the turned car's lane,
		// 14 behind it.
		var behind = Car(session, Vehicle.limit_right - Scene.lane, car.transform.position.z - 14);
		float z = behind.transform.position.z;
		session.Run("wait 1");
		Assert.InRange(behind.transform.position.z - z, 0.5f, 1.5f);
	}
}
