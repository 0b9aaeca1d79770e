// Stand-in for the game's own classes (Assembly-CSharp.dll), which can't run here: each holds only
// the fields the mod's patches write and the method they patch. NoInlining keeps each patched
// method a real call, so Harmony's postfix runs after it.
using System.Runtime.CompilerServices;
using UnityEngine;

public class ElevatorAnimationEvents : MonoBehaviour
{
    public AudioSource audioToPlay;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PlayAudio()
    {
        audioToPlay.Play();
    }
}

public class JesterAI : MonoBehaviour
{
    public AudioClip popGoesTheWeaselTheme;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class Landmine : MonoBehaviour
{
    public AudioClip minePress;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class FlowermanAI : MonoBehaviour
{
    public AudioClip crackNeckSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class Turret : MonoBehaviour
{
    public AudioClip firingFarSFX;
    public AudioClip firingSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class DressGirlAI : MonoBehaviour
{
    public AudioClip breathingSFX;
    public AudioClip[] appearStaringSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class MouthDogAI : MonoBehaviour
{
    public AudioClip screamSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class HoarderBugAI : MonoBehaviour
{
    public AudioClip angryVoiceSFX;
    public AudioClip[] chitterSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class NoisemakerProp : MonoBehaviour
{
    public AudioClip[] noiseSFX;
    public AudioClip[] noiseSFXFar;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class Shovel : MonoBehaviour
{
    public AudioClip[] hitSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HitShovel()
    {
    }
}

public class CentipedeAI : MonoBehaviour
{
    public AudioClip fallShriek;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class StartOfRound : MonoBehaviour
{
    public AudioClip shipIntroSpeechSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class SandWormAI : MonoBehaviour
{
    public AudioClip emergeFromGroundSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class NutcrackerEnemyAI : MonoBehaviour
{
    public AudioClip kickSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}

public class CrawlerAI : MonoBehaviour
{
    public AudioClip[] longRoarSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}
