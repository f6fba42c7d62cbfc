using UnityEngine;

/// <summary>
/// The blue boss's generator for the level that ModesGameC3 runs: the same code as BossGGen.
/// </summary>
public class BossBGen : BossGGen {
}
