/*
 * Turns each typed line into a key press or release, a click, a direct call on a scene object, a
 * static assignment or a run of frames. Only wait plays frames, and only wait returns the state
 * line; frames counts them across calls, so that line's time is frames / 60. Arguments are checked
 * before anything changes, so a refused line leaves the scene and statics as they were.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the scene from typed commands, one a line, as the engine would: input between frames,
/// 60 frames a second.
/// </summary>
public class Session
{
	/// <summary>
	/// Built in the initializer, so each Session makes a whole new scene; the tests clear the
	/// engine's objects first.
	/// </summary>
	public readonly Scene scene = new Scene();
	public int frames;

	/// <summary>Runs one command; `wait` answers with the state line. A line it can't read throws FormatException.</summary>
	public string Run(string line)
	{
		// Empty entries are dropped, so a blank line gives no words and the null case does
		// nothing.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "click":
				Input.Click();
				break;
			case "down":
				Input.Press(Key(words));
				break;
			case "up":
				Input.Release(Key(words));
				break;
			case "city":
				scene.cities[Number(words, 1, scene.cities.Length) - 1].Click();
				break;
			case "shop":
				scene.shop_holder.SendMessage("Open_Shop", SendMessageOptions.DontRequireReceiver);
				break;
			case "mode":
				// int.MaxValue as the upper bound means no limit, and Number's message then says
				// "up".
				Canvas_GameMode.gamemode = Number(words, 0, int.MaxValue);
				break;
			case "way":
				Canvas_GameMode.way = Number(words, 0, int.MaxValue);
				break;
			case "level":
				Controller.level = Number(words, 0, int.MaxValue);
				break;
			case "grant":
				scene.var_add.full = true;
				break;
			case "wait":
				// !(seconds >= 0) also refuses NaN, which fails every comparison.
				if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || !(seconds >= 0))
					throw new FormatException("wait needs a number of seconds");
				// The end is fixed once: wait 0.02 plays Math.Round(1.2) = 1 frame and wait 5.5
				// plays 330, each 1/60 s long.
				for (int end = frames + (int)Math.Round(seconds * 60); frames < end; frames++)
					Engine.Frame(1f / 60);
				return State();
			default:
				throw new FormatException("unknown command");
		}
		return null;
	}

	private static KeyCode Key(string[] words)
	{
		// IsDefined refuses numbers such as "7", which Enum.TryParse accepts though no key has
		// that value.
		if (words.Length != 2 || !Enum.TryParse<KeyCode>(words[1], out var key) || !Enum.IsDefined(key))
			throw new FormatException("needs a key: " + string.Join(", ", Enum.GetNames<KeyCode>()));
		return key;
	}

	private static int Number(string[] words, int min, int max)
	{
		if (words.Length != 2 || !int.TryParse(words[1], out var number) || number < min || number > max)
			throw new FormatException(words[0] + " needs a number from " + min + (max < int.MaxValue ? " to " + max : " up"));
		return number;
	}

	/// <summary>One line: what the Player, the lights, the camera, the score and the road show now.</summary>
	public string State()
	{
		var player = scene.player.transform.position;
		// Null while no challenger is active, which the line shows as challenger=none.
		var rival = UnityEngine.Object.FindObjectsOfType<Challenger>().FirstOrDefault();
		var scenery = UnityEngine.Object.FindObjectsOfType<Random_Flip>();
		return string.Format(CultureInfo.InvariantCulture,
			"t={0:0.00} z={1:0.0} x={2:0.00} speed={3:0} actual={4:0.0} turbo={5} braking={6} crashed={7} brake_light={8} turbo_light={9} camera={10:0.0} score={11} money={12} city={13} cars={14} bullets={15} segments={16} pickups={17} scenery={18} challenger={19} finish={20} shop={21}",
			frames / 60.0, player.z, player.x, Player.speed, Player.speed_actual, Bit(Player.turbo), Bit(Player.braking), Bit(Player.crashed),
			Bit(scene.brake_light.enabled), Bit(scene.turbo_light.enabled), scene.camera_point.transform.position.z - player.z,
			Controller.score, Controller.money, Canvas_City.city, UnityEngine.Object.FindObjectsOfType<Vehicle>().Length,
			UnityEngine.Object.FindObjectsOfType<Bullet>().Length, UnityEngine.Object.FindObjectsOfType<Level>().Length,
			UnityEngine.Object.FindObjectsOfType<PowerUp_Star>().Length + UnityEngine.Object.FindObjectsOfType<Times>().Length,
			scenery.Count(flip => flip.transform.localScale.x < 0) + "/" + scenery.Length,
			rival == null ? "none" : string.Format(CultureInfo.InvariantCulture, "{0:0.0}@x{1:0.00}{2}", rival.transform.position.z, rival.transform.position.x, rival.crashed ? "(wrecked)" : ""),
			Bit(Mission_Moto.crossed_finishline), Bit(GameObject.Find("menu_shop")));
	}

	private static int Bit(bool value)
	{
		return value ? 1 : 0;
	}
}
