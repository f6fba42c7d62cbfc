using UnityEngine;

/// <summary>
/// The level's "?" perk generator: the BossGGen body run on every frame while enabled, so ModesGameC1
/// stops it by disabling it.
/// </summary>
public class PerkGen : BossGGen {

	void Update () {
		GenerateEnemysIfRequired ();
	}
}
