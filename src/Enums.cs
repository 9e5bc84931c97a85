/*
 * Declares the integer-backed enums the rest of the code shares: element bit flags, a rising scale
 * of twenty values, and numbered lists of attacks and creatures. Only EElement uses powers of two,
 * so its members can be OR-ed into one int. EAttackType and EPokemonType count up from 1, so 0
 * matches no member. Because each member is a fixed int, reordering or inserting members changes
 * what any stored number means.
 */
using UnityEngine;

/// <summary>
/// Each element owns one bit, from bit 0 (Fire) to bit 17 (Steel), so a set of elements fits in a
/// single int: Fire | Grass gives 1 + 4 = 5, and (mask &amp; Grass) != 0 tests for Grass. The enum
/// has no [Flags] attribute, so ToString on a combined value such as 5 prints the number, not
/// member names.
/// </summary>
public enum EElement
{
    Fire = 1, // 1
    Water = 1 << 1, // 2
    Grass = 1 << 2, // 4
    Electric = 1 << 3, // 8
    Normal = 1 << 4, // 16
    Ice = 1 << 5, // 32
    Poison = 1 << 6, // 64
    Fighting = 1 << 7, // 128
    Ground = 1 << 8, // 256
    Rock = 1 << 9, // 512
    Psychic = 1 << 10, // 1024
    Bug = 1 << 11, // 2048
    Flying = 1 << 12, // 4096
    Dragon = 1 << 13, // 8192
    Fairy = 1 << 14,  // 16384
    Ghost = 1 << 15, // 32768
    Dark = 1 << 16, // 65536
    /// <summary>
    /// All eighteen flags together sum to 262143 (2^18 − 1), far inside an int, so new elements can
    /// keep taking the next shift.
    /// </summary>
    Steel = 1 << 17 // 131072
}

/// <summary>
/// Twenty strictly rising values from 200 to 10000. The step is 200 up to 1000, then 300 up to
/// 2500, 500 up to 5000 and 1000 up to 10000. A value between two members, such as 450, matches
/// none of them, so Enum.IsDefined returns false for it.
/// </summary>
public enum EDustLevel {
	a = 200,
	b = 400,
	c = 600,
	d = 800,
	e = 1000,
	f = 1300,
	g = 1600,
	h = 1900,
	i = 2200,
	j = 2500,
	k = 3000,
	l = 3500,
	m = 4000,
	n = 4500,
	o = 5000,
	p = 6000,
	q = 7000,
	r = 8000,
	s = 9000,
	t = 10000
}

/// <summary>
/// Acid is pinned to 1 and each later member takes the previous value plus one, ending at XScissor
/// = 132, as the trailing comments record. Inserting or removing a member anywhere but the end
/// shifts every value after it, so those comments and any ints saved under the old numbering would
/// no longer agree. Casting 0 or a number above 132 gives a value with no name.
/// </summary>
public enum EAttackType
{
    Acid = 1,
    Bite, // 2
    Bubble, // 3
    BugBite, // 4
    BulletPunch, // 5
    Confusion, // 6
    Cut, // 7
    DragonBreath, // 8
    Ember, // 9
    FeintAttack, // 10
    FireFang, // 11
    FrostBreath, // 12
    FuryCutter, // 13
    IceShard, // 14    
    KarateChop, // 15
    Lick, // 16
    LowKick, // 17
    MetalClaw, // 18
    MudShot, // 19
    MudSlap, // 20
    Peck, // 21
    PoisonJab, // 22
    PoisonSting, // 23
    Pound, // 24
    PsychoCut, // 25
    QuickAttack, // 26
    RazorLeaf, // 27
    RockSmash, // 28
    RockThrow, // 29
    Scratch, // 30
    ShadowClaw, // 31
    Spark, // 32
    Splash, // 33
    SteelWing, // 34
    SuckerPunch, // 35
    Tackle, // 36
    ThunderShock, // 37
    VineWhip, // 38
    WaterGun, // 39
    WingAttack,// 40
    ZenHeadbutt, // 41
    AerialAce, // 42
    AirCutter, // 43
    AncientPower, // 44
    AquaJet, // 45
    AquaTail, // 46
    Blizzard, // 47
    BodySlam, // 48
    BoneClub, // 49
    BrickBreak, // 50
    Brine, // 51
    BubbleBeam, // 52
    BugBuzz, // 53
    Bulldoze, // 54
    CrossChop,// 55
    CrossPoison, // 56
    DarkPulse, // 57
    Dig, // 58
    DisarmingVoice, // 59
    Discharge, // 60
    DragonClaw, // 61
    DragonPulse, // 62
    DrainingKiss, // 63
    DazzlingGleam, // 64
    DrillPeck, // 65
    DrillRun, // 66
    Earthquake, // 67
    FireBlast, // 68
    FirePunch, // 69
    FlameBurst, // 70
    FlameCharge, // 71
    Flamethrower, // 72
    FlameWheel, // 73
    FlashCannon, // 74
    GigaDrain, // 75
    GunkShot, // 76
    HeartStamp, // 77
    HeatWave, // 78
    HornAttack, // 79
    Hurricane, // 80
    HydroPump, // 81
    HyperBeam, // 82
    HyperFang, // 83
    IceBeam, // 84
    IcePunch, // 85
    IcyWind, // 86
    IronHead, // 87
    LeafBlade, // 88
    LowSweep, // 89
    MagnetBomb, // 90
    MegaDrain, // 91
    Megahorn, // 92
    Moonblast, // 93
    MudBomb, // 94
    NightSlash, // 95
    OminousWind, // 96
    ParabolicCharge, // 97
    PetalBlizzard, // 98
    PlayRough, // 99
    PoisonFang, // 100
    PowerGem, // 101
    PowerWhip, // 102
    Psybeam, // 103
    Psychic, // 104
    Psyshock, // 105
    Psystrike, // 106
    Rest, // 107
    RockSlide,// 108
    RockTomb, // 109
    Scald, // 110
    SeedBomb, // 111
    ShadowBall, // 112
    ShadowPunch, // 113
    ShadowSneak, // 114
    SignalBeam, // 115
    Sludge, // 116
    SludgeBomb, // 117
    SludgeWave, // 118
    SolarBeam, // 119
    Stomp, // 120
    StoneEdge, // 121
    Struggle, // 122
    Submission, // 123
    Swift, // 124
    Thunder, // 125
    Thunderbolt, // 126
    ThunderPunch, // 127
    Twister, // 128
    ViceGrip, // 129
    WaterPulse, // 130
    Wrap, // 131
    XScissor // 132
}

/// <summary>
/// The creatures in the game's numbering order; option N of the kind dropdowns and row N - 1 of
/// DataBinder's tables belong to value N.
/// </summary>
public enum EPokemonType
{
    /// <summary>
    /// Pinning 1 here makes each value the creature's position in the list, 151 for Mew. Every
    /// later member is numbered implicitly, so a member inserted in the middle would renumber all
    /// those below it.
    /// </summary>
    Bulbasaur = 1,
    Ivysaur, // 2
    Venusaur, // 3
    Charmander, // 4
    Charmeleon, // 5
    Charizard, // 6
    Squirtle, // 7
    Wartortle, // 8
    Blastoise, // 9
    Caterpie, // 10
    Metapod, // 11
    Butterfree, // 12
    Weedle, // 13
    Kakuna, // 14
    Beedrill, // 15
    Pidgey, // 16
    Pidgeotto, // 17
    Pidgeot, // 18
    Rattata, // 19
    Raticate, // 20
    Spearow, // 21
    Fearow, // 22
    Ekans, // 23
    Arbok, // 24
    Pikachu, // 25
    Raichu, // 26
    Sandshrew, // 27
    Sandslash, // 28
    NidoranF, // 29
    Nidorina, // 30
    Nidoqueen, // 31
    NidoranM, // 32
    Nidorino, // 33
    Nidoking, // 34
    Clefairy, // 35
    Clefable, // 36
    Vulpix, // 37
    Ninetales, // 38
    Jigglypuff, // 39
    Wigglytuff, // 40
    Zubat, // 41
    Golbat, // 42
    Oddish, // 43
    Gloom, // 44
    Vileplume, // 45
    Paras, // 46
    Parasect, // 47
    Venonat, // 48
    Venomoth, // 49
    Diglett, // 50
    Dugtrio, // 51
    Meowth, // 52
    Persian, // 53
    Psyduck, // 54
    Golduck, // 55
    Mankey, // 56
    Primeape, // 57
    Growlithe, // 58
    Arcanine, // 59
    Poliwag, // 60
    Poliwhirl, // 61
    Poliwrath, // 62
    Abra, // 63
    Kadabra, // 64
    Alakazam, // 65
    Machop, // 66
    Machoke, // 67
    Machamp, // 68
    Bellsprout, // 69
    Weepinbell, // 70
    Victreebel, // 71
    Tentacool, // 72
    Tentacruel, // 73
    Geodude, // 74
    Graveler, // 75
    Golem, // 76
    Ponyta, // 77
    Rapidash, // 78
    Slowpoke, // 79
    Slowbro, // 80
    Magnemite, // 81
    Magneton, // 82
    Farfetchd, // 83
    Doduo, // 84
    Dodrio, // 85
    Seel, // 86
    Dewgong, // 87
    Grimer, // 88
    Muk, // 89
    Shellder, // 90
    Cloyster, // 91
    Gastly, // 92
    Haunter, // 93
    Gengar, // 94
    Onix, // 95
    Drowzee, // 96
    Hypno, // 97
    Krabby, // 98
    Kingler, // 99
    Voltorb, // 100
    Electrode, // 101
    Exeggcute, // 102
    Exeggutor, // 103
    Cubone, // 104
    Marowak, // 105
    Hitmonlee, // 106
    Hitmonchan, // 107
    Lickitung, // 108
    Koffing, // 109
    Weezing, // 110
    Rhyhorn, // 111
    Rhydon, // 112
    Chansey, // 113
    Tangela, // 114
    Kangaskhan, // 115
    Horsea, // 116
    Seadra, // 117
    Goldeen, // 118
    Seaking, // 119
    Staryu, // 120
    Starmie, // 121
    MrMime, // 122
    Scyther, // 123
    Jynx, // 124
    Electabuzz, // 125
    Magmar, // 126
    Pinsir, // 127
    Tauros, // 128
    Magikarp, // 129
    Gyarados, // 130
    Lapras, // 131
    Ditto, // 132
    Eevee, // 133
    Vaporeon, // 134
    Jolteon, // 135
    Flareon, // 136
    Porygon, // 137
    Omanyte, // 138
    Omastar, // 139
    Kabuto, // 140
    Kabutops, // 141
    Aerodactyl, // 142
    Snorlax, // 143
    Articuno, // 144
    Zapdos, // 145
    Moltres, // 146
    Dratini, // 147
    Dragonair, // 148
    Dragonite, // 149
    Mewtwo, // 150
    Mew // 151
}
