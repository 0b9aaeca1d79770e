// Does the loader's part: loads the plug-in DLL (the one built beside this example, or the copy
// whose path is given), adds its [BepInPlugin] class to a new GameObject, so that its Awake runs,
// then starts the game's objects and prints the clips the mod left in each field it replaces.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using BepInEx;
using UnityEngine;

string path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "LeathalCompanyTestMod.dll"));
// A context of its own, so that the copy at this path is loaded even where another copy sits beside the example.
Type plugin = new AssemblyLoadContext(path).LoadFromAssemblyPath(path).GetTypes().First(type => type.GetCustomAttribute<BepInPlugin>() != null);
typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(plugin).Invoke(new GameObject(), null);

T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();
string Names(params AudioClip[] clips) => clips == null ? "(none)" : string.Join(", ", clips.Select(clip => clip?.name ?? "(none)"));

var elevator = Add<ElevatorAnimationEvents>();
elevator.audioToPlay = new AudioSource();
elevator.PlayAudio();
var jester = Add<JesterAI>(); jester.Start();
var landmine = Add<Landmine>(); landmine.Start();
var flowerman = Add<FlowermanAI>(); flowerman.Start();
var turret = Add<Turret>(); turret.Start();
var girl = Add<DressGirlAI>(); girl.Start();
var dog = Add<MouthDogAI>(); dog.Start();
var hoarderBug = Add<HoarderBugAI>(); hoarderBug.Start();
var noisemaker = Add<NoisemakerProp>(); noisemaker.Start();
var shovel = Add<Shovel>(); shovel.HitShovel();
var centipede = Add<CentipedeAI>(); centipede.Start();
var startOfRound = Add<StartOfRound>(); startOfRound.Start();
var sandWorm = Add<SandWormAI>(); sandWorm.Start();
var nutcracker = Add<NutcrackerEnemyAI>(); nutcracker.Start();
var crawler = Add<CrawlerAI>(); crawler.Start();

Console.WriteLine($"ElevatorAnimationEvents.audioToPlay: {Names(elevator.audioToPlay.clip)} (playing: {elevator.audioToPlay.isPlaying})");
Console.WriteLine($"JesterAI.popGoesTheWeaselTheme: {Names(jester.popGoesTheWeaselTheme)}");
Console.WriteLine($"Landmine.minePress: {Names(landmine.minePress)}");
Console.WriteLine($"FlowermanAI.crackNeckSFX: {Names(flowerman.crackNeckSFX)}");
Console.WriteLine($"Turret.firingFarSFX: {Names(turret.firingFarSFX)}");
Console.WriteLine($"Turret.firingSFX: {Names(turret.firingSFX)}");
Console.WriteLine($"DressGirlAI.breathingSFX: {Names(girl.breathingSFX)}");
Console.WriteLine($"DressGirlAI.appearStaringSFX: {Names(girl.appearStaringSFX)}");
Console.WriteLine($"MouthDogAI.screamSFX: {Names(dog.screamSFX)}");
Console.WriteLine($"HoarderBugAI.angryVoiceSFX: {Names(hoarderBug.angryVoiceSFX)}");
Console.WriteLine($"HoarderBugAI.chitterSFX: {Names(hoarderBug.chitterSFX)}");
Console.WriteLine($"NoisemakerProp.noiseSFX: {Names(noisemaker.noiseSFX)}");
Console.WriteLine($"NoisemakerProp.noiseSFXFar: {Names(noisemaker.noiseSFXFar)}");
Console.WriteLine($"Shovel.hitSFX: {Names(shovel.hitSFX)}");
Console.WriteLine($"CentipedeAI.fallShriek: {Names(centipede.fallShriek)}");
Console.WriteLine($"StartOfRound.shipIntroSpeechSFX: {Names(startOfRound.shipIntroSpeechSFX)}");
Console.WriteLine($"SandWormAI.emergeFromGroundSFX: {Names(sandWorm.emergeFromGroundSFX)}");
Console.WriteLine($"NutcrackerEnemyAI.kickSFX: {Names(nutcracker.kickSFX)}");
Console.WriteLine($"CrawlerAI.longRoarSFX: {Names(crawler.longRoarSFX)}");
