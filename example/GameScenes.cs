/*
 * Builds the two gameplay scenes. Desert1 makes the bullet, chunk, perk and boss prefabs first,
 * then links them into the six characters and into the generators of four level objects under the
 * camera, hangs each Parallaxing layer under one of eighteen hidden map roots, and adds the panels
 * and helper scripts. Level1A makes the older runner's three characters. Each builder ends with
 * Fill, which links only the fields still empty after its own Set calls.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>An object inside another; inside a prefab it is part of the prefab.</summary>
		static GameObject Child(GameObject parent, string name, params Type[] scripts)
		{
			// A parent that is not in the scene is a prefab, so the child leaves the scene too and
			// joins assets; Fill then treats it as a prefab's object and puts the placeholders it
			// creates inside it.
			var g = Obj(name, scripts);
			if (!Engine.Live().Contains(parent)) { Engine.Asset(g); assets.Add(g); }
			g.transform.parent = parent.transform;
			return g;
		}

		static GameObject Inactive(GameObject g)
		{
			g.SetActive(false);
			return g;
		}

		/// <summary>
		/// A run. The six characters (tagged "Player") carry the scripts that hear their contacts (Points, Perks,
		/// PerksAnim) and their skins; the camera, with the four levels' generators 10 units ahead of it, rides
		/// on the character that the saved "character" picks, as Desert1 turns that one on.
		/// </summary>
		static void Desert1()
		{
			var bullets = new GameObject[5];
			var bulletTypes = new[] { typeof(Bullet), typeof(Bullet1), typeof(Bullet2), typeof(Bullet3), typeof(Bullet4) };
			for (int i = 0; i < 5; i++)
			{
				// Index 0 is plain "bullet" and the rest are "bullet1" to "bullet4"; the same
				// strings are the characters' field names below, so prefab bullet2 with Bullet2
				// lands in each character's bullet2 field.
				bullets[i] = Prefab(i == 0 ? "bullet" : "bullet" + i, bulletTypes[i]);
				bullets[i].AddComponent<BoxCollider2D>();
			}
			var characters = new[] {
				Obj("GreenDragon", "Player", typeof(GreenDragon), typeof(GdSkins)),
				Obj("BlueBob", "Player", typeof(BlueBob), typeof(BbSkins)),
				Obj("RedDragon", "Player", typeof(RedDragon), typeof(RdSkins)),
				Obj("Dino", "Player", typeof(Dino), typeof(DnSkins)),
				Obj("YG", "Player", typeof(YG), typeof(YgSkins)),
				Obj("Cyan", "Player", typeof(Cyan), typeof(CySkins)) };
			var own = new[] { "gdGameObject", "bbGameObject", "rdGameObject", "dnGameObject", "ygGameObject", "cyGameObject" };
			foreach (var c in characters)
			{
				c.transform.position = new Vector3(-5, 10, 98);
				// IndexOf pairs each character with its own-object field by position, so BlueBob
				// at index 1 gets bbGameObject set to itself, in every script on it that has that
				// public field.
				Set(c, own[Array.IndexOf(characters, c)], c);
				c.AddComponent<Points>();
				c.AddComponent<Perks>();
				c.AddComponent<PerksAnim>();
				c.AddComponent<Rigidbody2D>();
				c.AddComponent<PolygonCollider2D>();
				for (int i = 0; i < 5; i++) Set(c, i == 0 ? "bullet" : "bullet" + i, bullets[i]);
				// The hidden face children, such as GreenDragon.deadEyes, stay in the scene
				// because their parent does.
				foreach (var face in new[] { "deadEyes", "deadMouth" }) Set(c, face, Inactive(Child(c, c.name + "." + face)));
			}
			// A missing key reads as 0 and clamps to 1 (GreenDragon), and 9 clamps to 6 (Cyan).
			int chosen = Mathf.Clamp(PlayerPrefs.GetInt("character"), 1, 6);
			var cam = Obj("Main Camera", "MainCamera");
			cam.transform.parent = characters[chosen - 1].transform;

			var bombTypes = new[] { typeof(BombB), typeof(BombG), typeof(BombP), typeof(BombR), typeof(BombY) };
			var chunk = Prefab("Chunk");
			// Chunk and PerkChunk are prefabs, so their bombs, coins and "?" are made through
			// Child and leave the scene with them.
			chunk.tag = "Clone";
			for (int i = 0; i < bombTypes.Length; i++)
			{
				var bomb = Child(chunk, bombTypes[i].Name, bombTypes[i], typeof(BombRotate));
				if (bomb.name == "BombB" || bomb.name == "BombY") bomb.AddComponent<BoxCollider2D>(); else bomb.AddComponent<CircleCollider2D>();
				bomb.AddComponent<SpriteRenderer>();
				// The bombs sit 2 units apart at alternating heights: BombB at (0,1), BombG at
				// (2,-1), and so on up to BombY at (8,1).
				bomb.transform.localPosition = new Vector3(i * 2, i % 2 == 0 ? 1 : -1, 0);
			}
			for (int i = 0; i < 3; i++)
			{
				var coin = Child(chunk, "Coin");
				coin.tag = "Coins";
				coin.transform.localPosition = new Vector3(i + 1, 0, 0);
			}
			var perk = Prefab("PerkChunk");
			perk.tag = "Clone";
			Child(perk, "?");

			var bosses = new[] { "BossG", "BossP", "BossB", "BossR" };
			var bossTypes = new[] { typeof(BossG), typeof(BossP), typeof(BossB), typeof(BossR) };
			var dieTypes = new[] { typeof(BossGDie), typeof(BossPDie), typeof(BossBDie), typeof(BossRDie) };
			var genTypes = new[] { typeof(BossGGen), typeof(BossPGen), typeof(BossBGen), typeof(BossRGen) };
			var levelTypes = new[] { typeof(ModesGameC1), typeof(ModesGameC2), typeof(ModesGameC3), typeof(ModesGameC4) };
			// The arrays are indexed by level, and the first two levels both take BC2.
			var contentTypes = new[] { typeof(BC2), typeof(BC2), typeof(BC3), typeof(BC4) };
			for (int i = 0; i < 4; i++)
			{
				var boss = Prefab(bosses[i], bossTypes[i]);
				boss.AddComponent<PolygonCollider2D>();
				var shot = Prefab(bosses[i] + "Bullet", typeof(BossBullet));
				shot.AddComponent<PolygonCollider2D>();
				// BossR's prefab gets its shot through a field named bossRullet, and the other
				// three use bossBullet.
				Set(boss, i == 3 ? "bossRullet" : "bossBullet", shot);
				Obj(bosses[i] + "Die", dieTypes[i]);
				var level = Obj("Level" + (i + 1), levelTypes[i], genTypes[i], contentTypes[i]);
				level.transform.parent = cam.transform;
				level.transform.localPosition = new Vector3(10, 0, 0);
				// Level 1's bombs and coins come from the content generators' body, which no mode turns off;
				// PerkGen, which Time Attack turns off, places the "?" pickups.
				if (i == 0) level.AddComponent<PerkGen>().availableEnemys = new[] { perk };
				// The boss generator is known here only as a Type, so its availableEnemys is set
				// by reflection. The next line casts the content generator to BossGGen, which
				// every content type derives from: level 1 gets only chunks, and the others get
				// chunks and perks.
				genTypes[i].GetField("availableEnemys").SetValue(level.GetComponent(genTypes[i]), new[] { boss });
				((BossGGen)level.GetComponent(contentTypes[i])).availableEnemys = i == 0 ? new[] { chunk } : new[] { chunk, perk };
			}

			var maps = new[] { "Desert1", "RedMt2", "WaterCave3", "AsianRuins4", "Darkcave5", "BlueMtn6", "NightForest7", "BlueJungle8",
				"NorthOver9", "GreenWalk10", "PurpleMidnight11", "BeachTime12", "MoonLight13", "Halloween14", "DeepJungle15",
				"MidOcean16", "CanadianForest17", "FunkyTown18" };
			var mapObjects = Array.ConvertAll(maps, map => Inactive(Obj(map)));
			foreach (var t in typeof(Parallaxing41).Assembly.GetTypes())
				if (t.Name.StartsWith("Parallaxing"))
				{
					var layer = Obj(t.Name, t);
					layer.AddComponent<Renderer>();
					var digits = t.Name.Substring("Parallaxing".Length);
					// Everything after "Parallaxing" except the last digit is the map number.
					// Parallaxing41 gives 4, so index 3, AsianRuins4, and Parallaxing181 would go
					// under FunkyTown18.
					layer.transform.parent = mapObjects[int.Parse(digits.Substring(0, digits.Length - 1)) - 1].transform;
				}

			var game = Obj("Game", typeof(Desert1));
			game.AddComponent<BoxCollider2D>();
			Obj("Portal", typeof(Portal)).AddComponent<BoxCollider2D>().isTrigger = true;
			Obj("Floor").AddComponent<BoxCollider2D>().isTrigger = true;
			Obj("EntranceTrigger").AddComponent<BoxCollider2D>().isTrigger = true;
			Obj("TopCollider", typeof(TopCollider)).AddComponent<BoxCollider2D>();
			Inactive(Obj("PauseMenu", typeof(PausePanel)));
			var offers = Inactive(Obj("LifeContinuePanel", typeof(LifeContinue)));
			foreach (var block in new[] { "continueWatchBlock", "continueBuyBlock", "continueLife" })
				Inactive(Child(offers, block));
			Inactive(Obj("DoubleUpBlock"));
			Inactive(Obj("GameOverPanel", typeof(GameOverScreen)));
			Inactive(Obj("GameOverPanelTA", typeof(GameOverScreenTA)));
			Inactive(Obj("GameOverPanelS", typeof(GameOverScreenS)));
			foreach (var t in new[] { typeof(Invincible), typeof(ModesGame), typeof(InGameMusic), typeof(Scrape), typeof(CleanUp),
				typeof(Sparkle), typeof(CarRott), typeof(carRot) })
				Obj(t.Name, t);
			foreach (var t in new[] { typeof(SimpleParallax), typeof(SpeedParallax1), typeof(MoveGround) })
				Obj(t.Name, t).AddComponent<Renderer>();
			// MoveGround always gets GreenDragon's Rigidbody2D, whatever character was chosen.
			Set(GameObject.Find("SimpleParallax"), "offset", 2f);
			Set(GameObject.Find("Sparkle"), "ql", Inactive(Obj("Sparkle.ql")));
			Set(GameObject.Find("MoveGround"), "GD", characters[0].GetComponent<Rigidbody2D>());
			Obj("Car", typeof(Car)).AddComponent<Rigidbody2D>().gravityScale = 0;
			Fill();
		}

		/// <summary>The older runner: Level1A turns on the character saved in "currentCharacter"; the first
		/// is "GreenDragon", as BrownBatLite looks it up.</summary>
		static void Level1A()
		{
			var level = Obj("Level1A", typeof(Level1A));
			for (int i = 1; i <= 3; i++)
			{
				// Only the first character is named GreenDragon. All three start hidden and fill
				// Level1A's fields character1 to character3.
				var c = Inactive(Obj(i == 1 ? "GreenDragon" : "Character" + i, "Player", typeof(PointSystem), typeof(CharacterControls)));
				c.AddComponent<Rigidbody2D>();
				c.AddComponent<AudioSource>();
				Set(level, "character" + i, c);
			}
			Obj("Enemy(Clone)", typeof(EnemyLite));
			Inactive(Obj("PauseScreen"));
			Inactive(Obj("GameOverScreen"));
			Obj("BrownBat", typeof(BrownBatLite));
			Obj("BlackBat", typeof(BlackBatLite));
			Obj("PerksLite", typeof(PerksLite));
			Fill();
		}
	}
}
