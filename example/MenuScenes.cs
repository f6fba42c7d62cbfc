/*
 * Builds the Menu scene. A camera carries MenuControls and is linked to its own transform, bare
 * objects stand for the six characters and the two lists, and the Start, CharacterSelect and
 * Upgrade panels sit under Panels. Each menu script gets one object of its own name, and Fill
 * links the rest.
 */
using System;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		static void Menu()
		{
			var cam = Obj("Main Camera", "MainCamera", typeof(MenuControls));
			Set(cam, "CameraTransform", cam.transform);
			foreach (var name in new[] { "GreenDragon", "BlueBob", "Dino", "RedDragon", "YG", "Cyan" }) Obj(name);
			Obj("StatList");
			Inactive(Obj("SkinList"));
			var panels = Obj("Panels");
			// Each panel gets the same one, two and three links in strip order, so Start's field
			// one refers to Start itself.
			var strip = new[] { Obj("Start", typeof(Start)), Obj("CharacterSelect", typeof(CharacterSelect)), Obj("Upgrade", typeof(Upgrade)) };
			foreach (var panel in strip)
			{
				panel.transform.parent = panels.transform;
				Set(panel, "one", strip[0]);
				Set(panel, "two", strip[1]);
				Set(panel, "three", strip[2]);
			}
			foreach (var t in new[] {
				typeof(SplashHide), typeof(Menu1), typeof(CharacterInfo), typeof(Player), typeof(PlayerUpgradeAnim),
				typeof(GdSkinsMenu), typeof(BbSkinsMenu), typeof(RdSkinsMenu), typeof(DnSkinsMenu), typeof(YgSkinsMenu), typeof(CySkinsMenu),
				typeof(Menu2), typeof(UpgradesInfo), typeof(Upgrade1), typeof(Upgrade2), typeof(Upgrade3), typeof(Upgrade4), typeof(Upgrade5), typeof(Upgrade6),
				typeof(PerkUpgrade), typeof(Modes), typeof(HeyZap), typeof(Menu3), typeof(BGColors), typeof(CloudMenu), typeof(BgRotate),
				typeof(MenuMusic), typeof(Level), typeof(Settings) })
				Obj(t.Name, t);
			GameObject.Find("CloudMenu").AddComponent<Renderer>();
			Fill();
		}
	}
}
