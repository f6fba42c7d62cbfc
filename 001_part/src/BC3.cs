using UnityEngine;

/// <summary>
/// The level's content generator: the BossGGen body run on every frame while enabled, so ModesGameC3
/// stops it by disabling it.
/// </summary>
public class BC3 : BossGGen {

	void Update () {
		GenerateEnemysIfRequired ();
	}
}
