/*
 * Serves fixed lookup data through one shared object. Hard-coded switch tables map each
 * EAttackType to an EElement, and each EPokemonType to its element list and its attack list. Stat,
 * max-CP and CP-multiplier tables are read from Unity text assets under Resources the first time
 * they are asked for, then kept in instance fields. Each table getter checks and fills its own
 * cache, so callers need no set-up call or call order. Enum values become table positions by
 * subtracting one. Every level the stardust table returns is a key in the CP-multiplier table.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Methods in the Reference Data region read fixed tables. The User Data region holds the per-entry
/// attack lists and the max-CP table, which are reached the same way. The one instance is held in
/// the static field below, so its three cached tables stay loaded as long as that reference lives;
/// nothing in this class clears or reloads them.
/// </summary>
public class DataBinder
{
    /// <summary>
    /// Set only by the private constructor and never set back to null, so once Instance has run,
    /// every later read returns the same object and the same caches.
    /// </summary>
    private static DataBinder m_Instance;
    /// <summary>
    /// Base ATT/DEF/STA rows read from the BasePokemonStats asset. Position i holds the row for the
    /// EPokemonType whose numeric value is i + 1. An empty list is the signal that the asset has
    /// not been read yet, which GetPokemonStats checks before every lookup.
    /// </summary>
    List<PokemonStat> m_PokemonStats = new List<PokemonStat>();
    /// <summary>
    /// Max CP per EPokemonType, filled from the maxCP asset by LoadMaxCPTable and indexed the same
    /// way as m_PokemonStats (enum value minus one). An empty list means not yet loaded.
    /// </summary>
    List<int> m_MaxCP = new List<int>();
    /// <summary>
    /// Maps a level to its CP multiplier, with keys 1, 1.5, 2 ... 40.5 in half steps. Halves are
    /// exactly representable as float, so a key built as 1 + i * 0.5f compares equal to a caller's
    /// 19f or 19.5f. That exactness is what lets a float work as a dictionary key here.
    /// </summary>
    Dictionary<float, float> m_CPMultipliers = new Dictionary<float, float>();

    /// <summary>
    /// Private, so Instance is the only way to get an object. The getter's new DataBinder() becomes
    /// the cached instance only because the constructor stores this into the static field. Without
    /// that assignment, every access to Instance would build a fresh object with empty caches.
    /// </summary>
    private DataBinder()
    {
        m_Instance = this;
    }

    /// <summary>
    /// The single access point for callers, since every lookup method is an instance method, for
    /// example DataBinder.Instance.GetPokemonMaxCP(value).
    /// </summary>
    public static DataBinder Instance
    {
        // On the first read m_Instance is null, so a new object is built, stored by the
        // constructor, and returned by the expression. Every later read takes the second branch
        // and returns the stored object.
        get { return (m_Instance == null) ? new DataBinder() : m_Instance; }
    }

    #region Reference Data
    /// <summary>
    /// Finds an attack's element purely from the switch below; it reads no loaded table, so it
    /// works before any asset is loaded. Each block of stacked case labels shares one return. Any
    /// EAttackType not named in a case falls to the default and is reported as Normal rather than
    /// failing.
    /// </summary>
    public EElement GetAttackElement(EAttackType attack)
    {
        switch (attack)
        {
            // C# rejects the same constant in two case labels, so each EAttackType can sit in only
            // one group. To move an attack to another element, delete it from its current group as
            // well as adding it to the new one.
            case EAttackType.BugBite:
            case EAttackType.FuryCutter:
            case EAttackType.BugBuzz:
            case EAttackType.Megahorn:
            case EAttackType.SignalBeam:
            case EAttackType.XScissor:
                return EElement.Bug;

            case EAttackType.Bite:
            case EAttackType.FeintAttack:
            case EAttackType.SuckerPunch:
            case EAttackType.DarkPulse:
            case EAttackType.NightSlash:
                return EElement.Dark;

            case EAttackType.DragonBreath:
            case EAttackType.DragonClaw:
            case EAttackType.DragonPulse:
            case EAttackType.Twister:
                return EElement.Dragon;

            case EAttackType.Spark:
            case EAttackType.ThunderShock:
            case EAttackType.Discharge:
            case EAttackType.ParabolicCharge:
            case EAttackType.Thunder:
            case EAttackType.Thunderbolt:
            case EAttackType.ThunderPunch:
                return EElement.Electric;

            case EAttackType.KarateChop:
            case EAttackType.LowKick:
            case EAttackType.RockSmash:
            case EAttackType.BrickBreak:
            case EAttackType.CrossChop:
            case EAttackType.LowSweep:
            case EAttackType.Submission:
                return EElement.Fighting;

            case EAttackType.Ember:
            case EAttackType.FireFang:
            case EAttackType.FireBlast:
            case EAttackType.FirePunch:
            case EAttackType.FlameBurst:
            case EAttackType.FlameCharge:
            case EAttackType.Flamethrower:
            case EAttackType.FlameWheel:
            case EAttackType.HeatWave:
                return EElement.Fire;

            case EAttackType.Peck:
            case EAttackType.WingAttack:
            case EAttackType.AerialAce:
            case EAttackType.AirCutter:
            case EAttackType.DrillPeck:
            case EAttackType.Hurricane:
                return EElement.Flying;

            case EAttackType.Lick:
            case EAttackType.ShadowClaw:
            case EAttackType.OminousWind:
            case EAttackType.ShadowBall:
            case EAttackType.ShadowPunch:
            case EAttackType.ShadowSneak:
                return EElement.Ghost;

            case EAttackType.RazorLeaf:
            case EAttackType.VineWhip:
            case EAttackType.GigaDrain:
            case EAttackType.LeafBlade:
            case EAttackType.MegaDrain:
            case EAttackType.PetalBlizzard:
            case EAttackType.PowerWhip:
            case EAttackType.SeedBomb:
            case EAttackType.SolarBeam:
                return EElement.Grass;

            case EAttackType.MudShot:
            case EAttackType.MudSlap:
            case EAttackType.BoneClub:
            case EAttackType.Bulldoze:
            case EAttackType.Dig:
            case EAttackType.DrillRun:
            case EAttackType.Earthquake:
            case EAttackType.MudBomb:
                return EElement.Ground;

            case EAttackType.FrostBreath:
            case EAttackType.IceShard:
            case EAttackType.Blizzard:
            case EAttackType.IceBeam:
            case EAttackType.IcePunch:
            case EAttackType.IcyWind:
                return EElement.Ice;

            // These Normal attacks are listed even though the default below also returns Normal,
            // so removing this group would change no result; the list only makes the mapping
            // visible.
            case EAttackType.Cut:
            case EAttackType.Pound:
            case EAttackType.QuickAttack:
            case EAttackType.Scratch:
            case EAttackType.Tackle:
            case EAttackType.BodySlam:
            case EAttackType.HornAttack:
            case EAttackType.HyperBeam:
            case EAttackType.HyperFang:
            case EAttackType.Rest:
            case EAttackType.Stomp:
            case EAttackType.Struggle:
            case EAttackType.Swift:
            case EAttackType.ViceGrip:
            case EAttackType.Wrap:
                return EElement.Normal;

            case EAttackType.Acid:
            case EAttackType.PoisonJab:
            case EAttackType.PoisonSting:
            case EAttackType.CrossPoison:
            case EAttackType.GunkShot:
            case EAttackType.PoisonFang:
            case EAttackType.Sludge:
            case EAttackType.SludgeBomb:
            case EAttackType.SludgeWave:
                return EElement.Poison;

            case EAttackType.Confusion:
            case EAttackType.PsychoCut:
            case EAttackType.ZenHeadbutt:
            case EAttackType.HeartStamp:
            case EAttackType.Psybeam:
            case EAttackType.Psychic:
            case EAttackType.Psyshock:
            case EAttackType.Psystrike:
                return EElement.Psychic;

            case EAttackType.RockThrow:
            case EAttackType.AncientPower:
            case EAttackType.PowerGem:
            case EAttackType.RockSlide:
            case EAttackType.RockTomb:
            case EAttackType.StoneEdge:
                return EElement.Rock;

            case EAttackType.BulletPunch:
            case EAttackType.MetalClaw:
            case EAttackType.SteelWing:
            case EAttackType.FlashCannon:
            case EAttackType.IronHead:
            case EAttackType.MagnetBomb:
                return EElement.Steel;

            case EAttackType.Bubble:
            case EAttackType.Splash:
            case EAttackType.WaterGun:
            case EAttackType.AquaJet:
            case EAttackType.AquaTail:
            case EAttackType.Brine:
            case EAttackType.BubbleBeam:
            case EAttackType.HydroPump:
            case EAttackType.Scald:
            case EAttackType.WaterPulse:
                return EElement.Water;

            // Example: Moonblast matches here and returns Fairy. GetPokemonAttacks gives Moonblast
            // to Clefairy, Clefable, Oddish, Gloom and Vileplume, yet GetPokemonElements gives
            // none of them Fairy. An entry's attacks can therefore have elements the entry itself
            // lacks.
            case EAttackType.DisarmingVoice:
            case EAttackType.DrainingKiss:
            case EAttackType.DazzlingGleam:
            case EAttackType.Moonblast:
            case EAttackType.PlayRough:
                return EElement.Fairy;

            // Reached by any value without a case of its own, so the method never throws. A caller
            // cannot tell an unlisted attack from a listed Normal one by the return value.
            default:
                return EElement.Normal;
        }
    }

    /// <summary>
    /// Builds a new list on each call, so callers may change it without affecting later calls.
    /// Listed entries get one or two elements, added in a fixed order that callers see as index 0
    /// and index 1. There is no default case: an EPokemonType not named below gets an empty list,
    /// not null.
    /// </summary>
    public List<EElement> GetPokemonElements(EPokemonType pokemon)
    {
        List<EElement> elements = new List<EElement>();
        switch (pokemon)
        {
            // All nine values share one case, so for any of them elements[0] is Grass and
            // elements[1] is Poison.
            case EPokemonType.Bulbasaur:
            case EPokemonType.Ivysaur:
            case EPokemonType.Venusaur:
            case EPokemonType.Oddish:
            case EPokemonType.Gloom:
            case EPokemonType.Vileplume:
            case EPokemonType.Bellsprout:
            case EPokemonType.Weepinbell:
            case EPokemonType.Victreebel:
                elements.Add(EElement.Grass);
                elements.Add(EElement.Poison);
                break;

            case EPokemonType.Charmander:
            case EPokemonType.Charmeleon:
            case EPokemonType.Vulpix:
            case EPokemonType.Ninetales:
            case EPokemonType.Growlithe:
            case EPokemonType.Arcanine:
            case EPokemonType.Ponyta:
            case EPokemonType.Rapidash:
            case EPokemonType.Magmar:
            case EPokemonType.Flareon:
                elements.Add(EElement.Fire);
                break;

            // These two get Flying after Fire, while Charmander, Charmeleon and the other Fire
            // entries above get Fire alone. Duplicate case labels do not compile, so a value sits
            // in one group or the other, never both.
            case EPokemonType.Charizard:
            case EPokemonType.Moltres:
                elements.Add(EElement.Fire);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Squirtle:
            case EPokemonType.Wartortle:
            case EPokemonType.Blastoise:
            case EPokemonType.Psyduck:
            case EPokemonType.Golduck:
            case EPokemonType.Poliwag:
            case EPokemonType.Poliwhirl:
            case EPokemonType.Seel:
            case EPokemonType.Shellder:
            case EPokemonType.Krabby:
            case EPokemonType.Kingler:
            case EPokemonType.Horsea:
            case EPokemonType.Seadra:
            case EPokemonType.Goldeen:
            case EPokemonType.Seaking:
            case EPokemonType.Staryu:
            case EPokemonType.Starmie:
            case EPokemonType.Magikarp:
            case EPokemonType.Vaporeon:
                elements.Add(EElement.Water);
                break;

            // Caterpie, Metapod and Pinsir get Bug alone; Butterfree and Scyther in the next case
            // add Flying after Bug.
            case EPokemonType.Caterpie:
            case EPokemonType.Metapod:
            case EPokemonType.Pinsir:
                elements.Add(EElement.Bug);
                break;

            case EPokemonType.Butterfree:
            case EPokemonType.Scyther:
                elements.Add(EElement.Bug);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Weedle:
            case EPokemonType.Kakuna:
            case EPokemonType.Beedrill:
            case EPokemonType.Venonat:
            case EPokemonType.Venomoth:
                elements.Add(EElement.Bug);
                elements.Add(EElement.Poison);
                break;

            case EPokemonType.Pidgey:
            case EPokemonType.Pidgeotto:
            case EPokemonType.Pidgeot:
            case EPokemonType.Spearow:
            case EPokemonType.Fearow:
            case EPokemonType.Farfetchd:
            case EPokemonType.Doduo:
            case EPokemonType.Dodrio:
                elements.Add(EElement.Normal);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Rattata:
            case EPokemonType.Raticate:
            case EPokemonType.Clefairy:
            case EPokemonType.Clefable:
            case EPokemonType.Jigglypuff:
            case EPokemonType.Wigglytuff:
            case EPokemonType.Meowth:
            case EPokemonType.Persian:
            case EPokemonType.Lickitung:
            case EPokemonType.Chansey:
            case EPokemonType.Kangaskhan:
            case EPokemonType.Tauros:
            case EPokemonType.Ditto:
            case EPokemonType.Eevee:
            case EPokemonType.Porygon:
            case EPokemonType.Snorlax:
                elements.Add(EElement.Normal);
                break;

            case EPokemonType.Ekans:
            case EPokemonType.Arbok:
            case EPokemonType.NidoranF:
            case EPokemonType.Nidorina:
            case EPokemonType.NidoranM:
            case EPokemonType.Nidorino:
            case EPokemonType.Grimer:
            case EPokemonType.Muk:
            case EPokemonType.Koffing:
            case EPokemonType.Weezing:
                elements.Add(EElement.Poison);
                break;

            case EPokemonType.Pikachu:
            case EPokemonType.Raichu:
            case EPokemonType.Voltorb:
            case EPokemonType.Electrode:
            case EPokemonType.Electabuzz:
            case EPokemonType.Jolteon:
                elements.Add(EElement.Electric);
                break;

            case EPokemonType.Sandshrew:
            case EPokemonType.Sandslash:
            case EPokemonType.Diglett:
            case EPokemonType.Dugtrio:
            case EPokemonType.Cubone:
            case EPokemonType.Marowak:
                elements.Add(EElement.Ground);
                break;

            case EPokemonType.Nidoqueen:
            case EPokemonType.Nidoking:
                elements.Add(EElement.Poison);
                elements.Add(EElement.Ground);
                break;

            case EPokemonType.Zubat:
            case EPokemonType.Golbat:
                elements.Add(EElement.Poison);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Paras:
            case EPokemonType.Parasect:
                elements.Add(EElement.Bug);
                elements.Add(EElement.Grass);
                break;

            case EPokemonType.Mankey:
            case EPokemonType.Primeape:
            case EPokemonType.Machop:
            case EPokemonType.Machoke:
            case EPokemonType.Machamp:
            case EPokemonType.Hitmonlee:
            case EPokemonType.Hitmonchan:
                elements.Add(EElement.Fighting);
                break;

            // Poliwrath has its own case because it gets Fighting after Water, while Poliwag and
            // Poliwhirl sit in the Water-only group further up.
            case EPokemonType.Poliwrath:
                elements.Add(EElement.Water);
                elements.Add(EElement.Fighting);
                break;

            case EPokemonType.Abra:
            case EPokemonType.Kadabra:
            case EPokemonType.Alakazam:
            case EPokemonType.Drowzee:
            case EPokemonType.Hypno:
            case EPokemonType.Mewtwo:
            case EPokemonType.Mew:
                elements.Add(EElement.Psychic);
                break;

            case EPokemonType.Tentacool:
            case EPokemonType.Tentacruel:
                elements.Add(EElement.Water);
                elements.Add(EElement.Poison);
                break;

            case EPokemonType.Geodude:
            case EPokemonType.Graveler:
            case EPokemonType.Golem:
            case EPokemonType.Onix:
                elements.Add(EElement.Rock);
                elements.Add(EElement.Ground);
                break;

            case EPokemonType.Slowpoke:
            case EPokemonType.Slowbro:
                elements.Add(EElement.Water);
                elements.Add(EElement.Psychic);
                break;

            case EPokemonType.Magnemite:
            case EPokemonType.Magneton:
                elements.Add(EElement.Electric);
                elements.Add(EElement.Steel);
                break;

            case EPokemonType.Dewgong:
            case EPokemonType.Cloyster:
            case EPokemonType.Lapras:
                elements.Add(EElement.Water);
                elements.Add(EElement.Ice);
                break;

            case EPokemonType.Gastly:
            case EPokemonType.Haunter:
            case EPokemonType.Gengar:
                elements.Add(EElement.Ghost);
                elements.Add(EElement.Poison);
                break;

            case EPokemonType.Exeggcute:
            case EPokemonType.Exeggutor:
                elements.Add(EElement.Grass);
                elements.Add(EElement.Psychic);
                break;

            // Rhyhorn and Rhydon add Ground before Rock, the reverse of the
            // Geodude/Graveler/Golem/Onix group. Code that treats index 0 as the main element sees
            // Ground for these two and Rock for those four.
            case EPokemonType.Rhyhorn:
            case EPokemonType.Rhydon:
                elements.Add(EElement.Ground);
                elements.Add(EElement.Rock);
                break;

            case EPokemonType.Tangela:
                elements.Add(EElement.Grass);
                break;

            case EPokemonType.Jynx:
                elements.Add(EElement.Ice);
                elements.Add(EElement.Psychic);
                break;

            case EPokemonType.Gyarados:
                elements.Add(EElement.Water);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Omanyte:
            case EPokemonType.Omastar:
            case EPokemonType.Kabuto:
            case EPokemonType.Kabutops:
                elements.Add(EElement.Rock);
                elements.Add(EElement.Water);
                break;

            case EPokemonType.Aerodactyl:
                elements.Add(EElement.Rock);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Articuno:
                elements.Add(EElement.Ice);
                elements.Add(EElement.Flying);
                break;

            case EPokemonType.Zapdos:
                elements.Add(EElement.Electric);
                elements.Add(EElement.Flying);
                break;

            // Dratini and Dragonair get Dragon alone; Dragonite, the next case, adds Flying after
            // Dragon.
            case EPokemonType.Dratini:
            case EPokemonType.Dragonair:
                elements.Add(EElement.Dragon);
                break;

            case EPokemonType.Dragonite:
                elements.Add(EElement.Dragon);
                elements.Add(EElement.Flying);
                break;

            // Last listed case; any value not matched by now leaves the switch with nothing added.
            case EPokemonType.MrMime:
                elements.Add(EElement.Psychic);
                elements.Add(EElement.Fairy);
                break;
        }
        // Returned even when empty, so callers can iterate it without a null check; an empty list
        // is how an unmatched EPokemonType shows up.
        return elements;
    }

    /// <summary>
    /// Fetches the Attack object for an EAttackType from the array held by
    /// PokedexController.Instance, treating the enum's numeric value as a one-based position.
    /// Unlike GetPokemonStats and GetPokemonMaxCP, it does not throw for an out-of-range value; it
    /// returns null instead.
    /// </summary>
    public Attack GetAttack(EAttackType attackType)
    {
        // Turns the one-based enum value into a zero-based index: value 1 gives index 0, value 0
        // gives -1. The array order must follow the enum order, with the first attack at position
        // 0.
        int index = (int)attackType - 1;
        // Rejects indexes below zero and at or past the array length. Example: with a 10-element
        // array, enum values 1 to 10 pass as indexes 0 to 9, while 0 and 11 are refused.
        if(index < 0 || index >= PokedexController.Instance.m_Attacks.Length)
        {
            // Null means the attack has no slot in the array, and callers must check for it before
            // using the result.
            return null;
        }

        return PokedexController.Instance.m_Attacks[index];
    }

    /// <summary>
    /// Turns a stardust amount into a level by exact match against twenty fixed amounts, returning
    /// the odd levels 1 to 39. There is no range search, so an amount between two listed values
    /// does not round to either neighbour.
    /// </summary>
    public int GetLevelByStardust(int stardust)
    {
        // Example: 2500 matches its case and returns 19; 2400 matches nothing and falls to the
        // default. Every returned level is a whole number between 1 and 39, so it is a key in
        // GetCPMultiplierPerLevel's table. Level 19 is the key stored at i = 36 there.
        switch (stardust)
        {
            case 200: return 1;
            case 400: return 3;
            case 600: return 5;
            case 800: return 7;
            case 1000: return 9;
            case 1300: return 11;
            case 1600: return 13;
            case 1900: return 15;
            case 2200: return 17;
            case 2500: return 19;
            case 3000: return 21;
            case 3500: return 23;
            case 4000: return 25;
            case 4500: return 27;
            case 5000: return 29;
            case 6000: return 31;
            case 7000: return 33;
            case 8000: return 35;
            case 9000: return 37;
            case 10000: return 39;
            // Unknown amounts, including 0 and negatives, return 1, the same answer as 200, so the
            // result alone cannot show whether the input was recognised.
            default: return 1;
        }
    }

    /// <summary>
    /// Returns the base stat row for an EPokemonType, loading the whole table on the first call.
    /// Lookup is by list position, not by search, so the stat asset's row order decides which row
    /// each enum value gets.
    /// </summary>
    public PokemonStat GetPokemonStats(EPokemonType pokemon)
    {
        // An empty list means nothing has been loaded, so only the first call reads the asset;
        // later calls go straight to the index.
        if(m_PokemonStats.Count <= 0)
        {
            LoadPokemonStats();
        }

        // The position is the enum value minus one, matching the order LoadPokemonStats added
        // rows: value 1 reads the first row and value 151 the last. A value of 0 or above 151
        // gives an index outside the list, and List's indexer throws ArgumentOutOfRangeException.
        return m_PokemonStats[(int)pokemon - 1];
    }

    /// <summary>
    /// Fills m_PokemonStats from a text asset that holds one comma-separated row per entry, with
    /// ATT, DEF and STA in that column order.
    /// </summary>
    void LoadPokemonStats()
    {
        // Unity's Resources.Load takes a path inside a Resources folder without the file
        // extension. It returns null when no TextAsset is found there, and reading file.text on
        // the next line then throws.
        TextAsset file = Resources.Load<TextAsset>("BasePokemonStats");
        // Splitting on '\n' alone leaves a trailing '\r' on each line of a file saved with Windows
        // line endings. That character lands only in the last column, and int.Parse accepts it as
        // trailing white space by default.
        string[] lines = file.text.Split('\n');

        // Reads exactly 151 lines. Later lines, such as the empty string left after a final
        // newline, are ignored. A file with fewer lines makes lines[i] throw
        // IndexOutOfRangeException partway through, after some rows have already been added.
        for (int i = 0; i < 151; ++i)
        {
            // Columns are taken by position. Extra columns after the third are ignored, and a row
            // with fewer than three fields throws when the missing one is read.
            string[] row = lines[i].Split(',');
            PokemonStat stats = new PokemonStat();

            // int.Parse throws FormatException for a blank or non-numeric field, so a header row
            // or empty line among the first 151 would stop the load.
            stats.ATT = int.Parse(row[0]);
            stats.DEF = int.Parse(row[1]);
            stats.STA = int.Parse(row[2]);

            // Rows are appended in file order, which is what lines up list position i with enum
            // value i + 1 in GetPokemonStats.
            m_PokemonStats.Add(stats);
        }
    }

    /// <summary>
    /// Looks up the CP multiplier for a level, loading the table on first use. The level is a float
    /// so half levels such as 19.5 can be asked for, but the match is exact, not nearest.
    /// </summary>
    public float GetCPMultiplierPerLevel(float level)
    {
        // An empty dictionary marks the table as not loaded, so CPMult is read only once.
        if(m_CPMultipliers.Count <= 0)
        {
            LoadCPMultipliers();
        }

        // Example: level 19 finds the key written when i = 36 (1 + 36 * 0.5 = 19) and returns the
        // 37th value in the asset. Levels below 1, above 40.5, or off the half step (such as
        // 19.25) have no key, and the indexer throws KeyNotFoundException.
        return m_CPMultipliers[level];
    }

    /// <summary>
    /// Fills m_CPMultipliers from a text asset with one multiplier per line; the first line is for
    /// level 1 and each following line is half a level higher.
    /// </summary>
    void LoadCPMultipliers()
    {
        // Resources.Load returns null when the asset is missing, and file.text on the next line
        // then throws.
        TextAsset file = Resources.Load<TextAsset>("CPMult");
        string[] lines = file.text.Split('\n');
        // Eighty lines cover levels 1 to 40.5, since the last pass, i = 79, gives 1 + 79 * 0.5 =
        // 40.5. A file with fewer lines throws IndexOutOfRangeException, and extra lines are
        // ignored.
        for(int i = 0; i < 80; ++i)
        {
            // InvariantCulture makes '.' the decimal separator whatever the device locale, so a
            // value written as 0.5 is not misread where ',' is the local separator. Dictionary.Add
            // throws on a repeated key, but each i here yields a different key.
            m_CPMultipliers.Add(1 + (i * 0.5f), float.Parse(lines[i], System.Globalization.CultureInfo.InvariantCulture));
        }
    }
    #endregion Reference Data

    #region User Data
    /// <summary>
    /// Gives the EAttackType list for an EPokemonType, built fresh on each call so callers may
    /// change it freely. Non-empty lists hold two to seven attacks, so callers should not assume a
    /// fixed count. Several values have a case that adds nothing, and a value with no case also
    /// gets an empty list, never null.
    /// </summary>
    public List<EAttackType> GetPokemonAttacks(EPokemonType pokemon)
    {
        List<EAttackType> attackTypes = new List<EAttackType>();
        switch (pokemon)
        {
            // Each case adds attacks in the order written, and callers see that order; nothing
            // here sorts the list. Example: Bulbasaur yields five entries, Tackle at index 0 and
            // PowerWhip at index 4.
            case EPokemonType.Bulbasaur:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.VineWhip);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SeedBomb);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            case EPokemonType.Ivysaur:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.VineWhip);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SolarBeam);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            // Example: Venusaur's list holds Grass and Poison attacks only, namely RazorLeaf,
            // VineWhip, PetalBlizzard and SolarBeam, plus SludgeBomb. Both elements match the
            // Grass and Poison that GetPokemonElements gives it.
            case EPokemonType.Venusaur:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.VineWhip);
                attackTypes.Add(EAttackType.PetalBlizzard);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Charmander:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.FlameBurst);
                attackTypes.Add(EAttackType.FlameCharge);
                attackTypes.Add(EAttackType.Flamethrower);
                break;

            case EPokemonType.Charmeleon:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.FirePunch);
                attackTypes.Add(EAttackType.FlameBurst);
                attackTypes.Add(EAttackType.Flamethrower);
                break;

            case EPokemonType.Charizard:
                attackTypes.Add(EAttackType.WingAttack);
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.DragonClaw);
                attackTypes.Add(EAttackType.FireBlast);
                break;

            case EPokemonType.Squirtle:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.AquaJet);
                break;

            case EPokemonType.Wartortle:
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.IceBeam);
                attackTypes.Add(EAttackType.AquaJet);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Blastoise:
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.FlashCannon);
                attackTypes.Add(EAttackType.IceBeam);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            // Caterpie and Metapod share one case, so they get the same three attacks; giving one
            // of them a different set means splitting the case.
            case EPokemonType.Caterpie:
            case EPokemonType.Metapod:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.Struggle);
                break;

            case EPokemonType.Butterfree:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.SignalBeam);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.BugBuzz);
                break;

            case EPokemonType.Weedle:
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.Struggle);
                break;

            case EPokemonType.Kakuna:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.Struggle);
                break;

            case EPokemonType.Beedrill:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.XScissor);
                break;

            case EPokemonType.Pidgey:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.Twister);
                break;

            case EPokemonType.Pidgeotto:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.WingAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.Twister);
                break;

            case EPokemonType.Pidgeot:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.WingAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.Hurricane);
                break;

            case EPokemonType.Rattata:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.HyperFang);
                attackTypes.Add(EAttackType.BodySlam);
                break;

            case EPokemonType.Raticate:
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.HyperFang);
                attackTypes.Add(EAttackType.HyperBeam);
                break;

            case EPokemonType.Spearow:
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.DrillPeck);
                attackTypes.Add(EAttackType.Twister);
                break;

            case EPokemonType.Fearow:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.DrillRun);
                attackTypes.Add(EAttackType.Twister);
                break;

            case EPokemonType.Ekans:
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.Wrap);
                attackTypes.Add(EAttackType.GunkShot);
                break;

            case EPokemonType.Arbok:
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.GunkShot);
                attackTypes.Add(EAttackType.SludgeWave);
                break;

            case EPokemonType.Pikachu:
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.Thunderbolt);
                attackTypes.Add(EAttackType.Thunder);
                break;

            case EPokemonType.Raichu:
                attackTypes.Add(EAttackType.Spark);
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.ThunderPunch);
                attackTypes.Add(EAttackType.BrickBreak);
                attackTypes.Add(EAttackType.Thunder);
                break;

            case EPokemonType.Sandshrew:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.RockSlide);
                attackTypes.Add(EAttackType.RockTomb);
                break;

            case EPokemonType.Sandslash:
                attackTypes.Add(EAttackType.MetalClaw);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Bulldoze);
                attackTypes.Add(EAttackType.RockTomb);
                attackTypes.Add(EAttackType.Earthquake);
                break;

            // NidoranF and NidoranM share this case and get seven attacks, more than most entries.
            // Nidorina and Nidorino below each have their own shorter list.
            case EPokemonType.NidoranF:
            case EPokemonType.NidoranM:
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.HornAttack);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Nidorina:
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Nidoqueen:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.SludgeWave);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Nidorino:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.HornAttack);
                break;

            case EPokemonType.Nidoking:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.SludgeWave);
                attackTypes.Add(EAttackType.Megahorn);
                break;

            case EPokemonType.Clefairy:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.DisarmingVoice);
                attackTypes.Add(EAttackType.Moonblast);
                break;

            case EPokemonType.Clefable:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.DazzlingGleam);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.Moonblast);
                break;

            case EPokemonType.Vulpix:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.FlameCharge);
                break;

            case EPokemonType.Ninetales:
                attackTypes.Add(EAttackType.FeintAttack);
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.FireBlast);
                attackTypes.Add(EAttackType.HeatWave);
                break;

            case EPokemonType.Jigglypuff:
                attackTypes.Add(EAttackType.FeintAttack);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.DisarmingVoice);
                attackTypes.Add(EAttackType.PlayRough);
                break;

            case EPokemonType.Wigglytuff:
                attackTypes.Add(EAttackType.FeintAttack);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.DazzlingGleam);
                attackTypes.Add(EAttackType.PlayRough);
                attackTypes.Add(EAttackType.HyperBeam);
                break;

            case EPokemonType.Zubat:
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Golbat:
                attackTypes.Add(EAttackType.WingAttack);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.OminousWind);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Oddish:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SeedBomb);
                attackTypes.Add(EAttackType.Moonblast);
                break;

            case EPokemonType.Gloom:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.PetalBlizzard);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.Moonblast);
                break;

            case EPokemonType.Vileplume:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.PetalBlizzard);
                attackTypes.Add(EAttackType.Moonblast);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Paras:
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.SeedBomb);
                attackTypes.Add(EAttackType.XScissor);
                attackTypes.Add(EAttackType.CrossPoison);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Parasect:
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.XScissor);
                attackTypes.Add(EAttackType.CrossPoison);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Venonat:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.SignalBeam);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Venomoth:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.BugBite);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.BugBuzz);
                attackTypes.Add(EAttackType.PoisonFang);
                break;

            case EPokemonType.Diglett:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.MudBomb);
                attackTypes.Add(EAttackType.RockTomb);
                break;

            case EPokemonType.Dugtrio:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.SuckerPunch);
                attackTypes.Add(EAttackType.MudBomb);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Meowth:
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.NightSlash);
                break;

            case EPokemonType.Persian:
                attackTypes.Add(EAttackType.FeintAttack);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.PowerGem);
                attackTypes.Add(EAttackType.PlayRough);
                attackTypes.Add(EAttackType.NightSlash);
                break;

            case EPokemonType.Psyduck:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Golduck:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.IceBeam);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Mankey:
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.LowSweep);
                attackTypes.Add(EAttackType.BrickBreak);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Primeape:
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.NightSlash);
                attackTypes.Add(EAttackType.LowSweep);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Growlithe:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.FlameWheel);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.Flamethrower);
                break;

            case EPokemonType.Arcanine:
                attackTypes.Add(EAttackType.FireFang);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.Bulldoze);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.FireBlast);
                break;

            case EPokemonType.Poliwag:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.MudBomb);
                break;

            case EPokemonType.Poliwhirl:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Scald);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.MudBomb);
                break;

            // Poliwrath gets four attacks rather than five; each case's count is only what that
            // case adds.
            case EPokemonType.Poliwrath:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.IcePunch);
                attackTypes.Add(EAttackType.Submission);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Abra:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.Psyshock);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.SignalBeam);
                break;

            case EPokemonType.Kadabra:
                attackTypes.Add(EAttackType.PsychoCut);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.DazzlingGleam);
                attackTypes.Add(EAttackType.ShadowBall);
                break;

            case EPokemonType.Alakazam:
                attackTypes.Add(EAttackType.PsychoCut);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.DazzlingGleam);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Machop:
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.LowSweep);
                attackTypes.Add(EAttackType.BrickBreak);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Machoke:
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.BrickBreak);
                attackTypes.Add(EAttackType.Submission);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Machamp:
                attackTypes.Add(EAttackType.BulletPunch);
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.Submission);
                attackTypes.Add(EAttackType.StoneEdge);
                attackTypes.Add(EAttackType.CrossChop);
                break;

            case EPokemonType.Bellsprout:
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.VineWhip);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.Wrap);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            case EPokemonType.Weepinbell:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SeedBomb);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            case EPokemonType.Victreebel:
                attackTypes.Add(EAttackType.RazorLeaf);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.LeafBlade);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Tentacool:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.PoisonSting);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.Wrap);
                break;

            case EPokemonType.Tentacruel:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.Blizzard);
                attackTypes.Add(EAttackType.SludgeWave);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Geodude:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.RockThrow);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.RockSlide);
                attackTypes.Add(EAttackType.RockTomb);
                break;

            case EPokemonType.Graveler:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.RockThrow);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.RockSlide);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Golem:
                attackTypes.Add(EAttackType.RockThrow);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Ponyta:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.FlameWheel);
                attackTypes.Add(EAttackType.FlameCharge);
                attackTypes.Add(EAttackType.FireBlast);
                break;

            case EPokemonType.Rapidash:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.DrillRun);
                attackTypes.Add(EAttackType.FireBlast);
                attackTypes.Add(EAttackType.HeatWave);
                break;

            case EPokemonType.Slowpoke:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.Psyshock);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Slowbro:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.IceBeam);
                break;

            case EPokemonType.Magnemite:
                attackTypes.Add(EAttackType.Spark);
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.MagnetBomb);
                attackTypes.Add(EAttackType.Thunderbolt);
                break;

            case EPokemonType.Magneton:
                attackTypes.Add(EAttackType.Spark);
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.FlashCannon);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.MagnetBomb);
                break;

            case EPokemonType.Farfetchd:
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.Cut);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.LeafBlade);
                break;

            case EPokemonType.Doduo:
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.Swift);
                attackTypes.Add(EAttackType.DrillPeck);
                break;

            case EPokemonType.Dodrio:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.FeintAttack);
                attackTypes.Add(EAttackType.AerialAce);
                attackTypes.Add(EAttackType.AirCutter);
                attackTypes.Add(EAttackType.DrillPeck);
                break;

            case EPokemonType.Seel:
                attackTypes.Add(EAttackType.IceShard);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.AquaJet);
                attackTypes.Add(EAttackType.IcyWind);
                break;

            case EPokemonType.Dewgong:
                attackTypes.Add(EAttackType.FrostBreath);
                attackTypes.Add(EAttackType.IceShard);
                attackTypes.Add(EAttackType.AquaJet);
                attackTypes.Add(EAttackType.IcyWind);
                attackTypes.Add(EAttackType.Blizzard);
                break;

            case EPokemonType.Grimer:
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.MudBomb);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.Sludge);
                break;

            case EPokemonType.Muk:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.SludgeWave);
                attackTypes.Add(EAttackType.SludgeBomb);
                break;

            case EPokemonType.Shellder:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.IceShard);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.IcyWind);
                break;

            case EPokemonType.Cloyster:
                attackTypes.Add(EAttackType.FrostBreath);
                attackTypes.Add(EAttackType.IceShard);
                attackTypes.Add(EAttackType.IcyWind);
                attackTypes.Add(EAttackType.Blizzard);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Gastly:
                attackTypes.Add(EAttackType.Lick);
                attackTypes.Add(EAttackType.SuckerPunch);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.OminousWind);
                attackTypes.Add(EAttackType.SludgeBomb);
                break;

            case EPokemonType.Haunter:
                attackTypes.Add(EAttackType.ShadowClaw);
                attackTypes.Add(EAttackType.Lick);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.SludgeBomb);
                break;

            case EPokemonType.Gengar:
                attackTypes.Add(EAttackType.ShadowClaw);
                attackTypes.Add(EAttackType.SuckerPunch);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.SludgeWave);
                break;

            case EPokemonType.Onix:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.RockThrow);
                attackTypes.Add(EAttackType.IronHead);
                attackTypes.Add(EAttackType.RockSlide);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Drowzee:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.Psyshock);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Hypno:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Psyshock);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Krabby:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.ViceGrip);
                break;

            case EPokemonType.Kingler:
                attackTypes.Add(EAttackType.MetalClaw);
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.XScissor);
                attackTypes.Add(EAttackType.ViceGrip);
                break;

            case EPokemonType.Voltorb:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.Spark);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.SignalBeam);
                attackTypes.Add(EAttackType.Thunderbolt);
                break;

            case EPokemonType.Electrode:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.Spark);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.Thunderbolt);
                attackTypes.Add(EAttackType.HyperBeam);
                break;

            case EPokemonType.Exeggcute:
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.SeedBomb);
                break;

            case EPokemonType.Exeggutor:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Psychic);
                attackTypes.Add(EAttackType.SeedBomb);
                attackTypes.Add(EAttackType.SolarBeam);
                break;

            case EPokemonType.Cubone:
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.Bulldoze);
                attackTypes.Add(EAttackType.BoneClub);
                break;

            case EPokemonType.Marowak:
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.BoneClub);
                attackTypes.Add(EAttackType.Earthquake);
                break;

            case EPokemonType.Hitmonlee:
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.LowSweep);
                attackTypes.Add(EAttackType.Stomp);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            // Hitmonchan gets six attacks. IcePunch, ThunderPunch and FirePunch map to Ice,
            // Electric and Fire in GetAttackElement, none of which is the Fighting element
            // GetPokemonElements gives it.
            case EPokemonType.Hitmonchan:
                attackTypes.Add(EAttackType.BulletPunch);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.IcePunch);
                attackTypes.Add(EAttackType.ThunderPunch);
                attackTypes.Add(EAttackType.FirePunch);
                attackTypes.Add(EAttackType.BrickBreak);
                break;

            case EPokemonType.Lickitung:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Lick);
                attackTypes.Add(EAttackType.Stomp);
                attackTypes.Add(EAttackType.HyperBeam);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            case EPokemonType.Koffing:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.Sludge);
                attackTypes.Add(EAttackType.SludgeBomb);
                break;

            case EPokemonType.Weezing:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.Acid);
                attackTypes.Add(EAttackType.DarkPulse);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.SludgeBomb);
                break;

            case EPokemonType.Rhyhorn:
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.Bulldoze);
                attackTypes.Add(EAttackType.Stomp);
                attackTypes.Add(EAttackType.HornAttack);
                break;

            case EPokemonType.Rhydon:
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.Megahorn);
                attackTypes.Add(EAttackType.StoneEdge);
                break;

            case EPokemonType.Chansey:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.DazzlingGleam);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Tangela:
                attackTypes.Add(EAttackType.VineWhip);
                attackTypes.Add(EAttackType.SludgeBomb);
                attackTypes.Add(EAttackType.SolarBeam);
                attackTypes.Add(EAttackType.PowerWhip);
                break;

            case EPokemonType.Kangaskhan:
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.MudSlap);
                attackTypes.Add(EAttackType.BrickBreak);
                attackTypes.Add(EAttackType.Earthquake);
                attackTypes.Add(EAttackType.ViceGrip);
                break;

            case EPokemonType.Horsea:
                attackTypes.Add(EAttackType.Bubble);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.FlashCannon);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.DragonPulse);
                break;

            case EPokemonType.Seadra:
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.DragonBreath);
                attackTypes.Add(EAttackType.DragonPulse);
                attackTypes.Add(EAttackType.Blizzard);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Goldeen:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.HornAttack);
                break;

            case EPokemonType.Seaking:
                attackTypes.Add(EAttackType.PoisonJab);
                attackTypes.Add(EAttackType.Peck);
                attackTypes.Add(EAttackType.DrillRun);
                attackTypes.Add(EAttackType.IcyWind);
                attackTypes.Add(EAttackType.Megahorn);
                break;

            case EPokemonType.Staryu:
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.PowerGem);
                attackTypes.Add(EAttackType.BubbleBeam);
                attackTypes.Add(EAttackType.Swift);
                break;

            case EPokemonType.Starmie:
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.PowerGem);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.MrMime:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Confusion);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.ShadowBall);
                attackTypes.Add(EAttackType.Psychic);
                break;

            case EPokemonType.Scyther:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.BugBuzz);
                attackTypes.Add(EAttackType.NightSlash);
                attackTypes.Add(EAttackType.XScissor);
                break;

            case EPokemonType.Jynx:
                attackTypes.Add(EAttackType.FrostBreath);
                attackTypes.Add(EAttackType.Pound);
                attackTypes.Add(EAttackType.IcePunch);
                attackTypes.Add(EAttackType.Psyshock);
                attackTypes.Add(EAttackType.DrainingKiss);
                break;

            case EPokemonType.Electabuzz:
                attackTypes.Add(EAttackType.LowKick);
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.ThunderPunch);
                attackTypes.Add(EAttackType.Thunderbolt);
                attackTypes.Add(EAttackType.Thunder);
                break;

            case EPokemonType.Magmar:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.KarateChop);
                attackTypes.Add(EAttackType.FirePunch);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.FireBlast);
                break;

            case EPokemonType.Pinsir:
                attackTypes.Add(EAttackType.RockSmash);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.Submission);
                attackTypes.Add(EAttackType.XScissor);
                attackTypes.Add(EAttackType.ViceGrip);
                break;

            case EPokemonType.Tauros:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.IronHead);
                attackTypes.Add(EAttackType.HornAttack);
                attackTypes.Add(EAttackType.Earthquake);
                break;

            // The shortest non-empty list in the switch: two attacks.
            case EPokemonType.Magikarp:
                attackTypes.Add(EAttackType.Splash);
                attackTypes.Add(EAttackType.Struggle);
                break;

            // DragonBreath, DragonPulse and Twister map to Dragon in GetAttackElement, although
            // GetPokemonElements gives Gyarados Water and Flying; only HydroPump matches one of
            // its elements.
            case EPokemonType.Gyarados:
                attackTypes.Add(EAttackType.DragonBreath);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.DragonPulse);
                attackTypes.Add(EAttackType.Twister);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Lapras:
                attackTypes.Add(EAttackType.FrostBreath);
                attackTypes.Add(EAttackType.IceShard);
                attackTypes.Add(EAttackType.DragonPulse);
                attackTypes.Add(EAttackType.IceBeam);
                attackTypes.Add(EAttackType.Blizzard);
                break;

            // Ditto has a case that adds nothing, so it returns an empty list just as an unlisted
            // value would; the case only makes that outcome visible.
            case EPokemonType.Ditto:
                break;

            case EPokemonType.Eevee:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Dig);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.Swift);
                break;

            case EPokemonType.Vaporeon:
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            case EPokemonType.Jolteon:
                attackTypes.Add(EAttackType.ThunderShock);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.Thunderbolt);
                attackTypes.Add(EAttackType.Thunder);
                break;

            case EPokemonType.Flareon:
                attackTypes.Add(EAttackType.Ember);
                attackTypes.Add(EAttackType.Flamethrower);
                attackTypes.Add(EAttackType.FireBlast);
                attackTypes.Add(EAttackType.HeatWave);
                break;

            case EPokemonType.Porygon:
                attackTypes.Add(EAttackType.Tackle);
                attackTypes.Add(EAttackType.QuickAttack);
                attackTypes.Add(EAttackType.Psybeam);
                attackTypes.Add(EAttackType.Discharge);
                attackTypes.Add(EAttackType.SignalBeam);
                break;

            case EPokemonType.Omanyte:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.RockTomb);
                break;

            case EPokemonType.Omastar:
                attackTypes.Add(EAttackType.RockThrow);
                attackTypes.Add(EAttackType.WaterGun);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.RockSlide);
                attackTypes.Add(EAttackType.HydroPump);
                break;

            // Kabuto gets seven attacks while Kabutops below gets four; the two cases are
            // independent, and changing one leaves the other alone.
            case EPokemonType.Kabuto:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.Scratch);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.WaterPulse);
                attackTypes.Add(EAttackType.RockTomb);
                attackTypes.Add(EAttackType.AquaJet);
                break;

            case EPokemonType.Kabutops:
                attackTypes.Add(EAttackType.MudShot);
                attackTypes.Add(EAttackType.FuryCutter);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.WaterPulse);
                break;

            case EPokemonType.Aerodactyl:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.Bite);
                attackTypes.Add(EAttackType.AncientPower);
                attackTypes.Add(EAttackType.IronHead);
                attackTypes.Add(EAttackType.HyperBeam);
                break;

            case EPokemonType.Snorlax:
                attackTypes.Add(EAttackType.ZenHeadbutt);
                attackTypes.Add(EAttackType.Lick);
                attackTypes.Add(EAttackType.BodySlam);
                attackTypes.Add(EAttackType.HyperBeam);
                attackTypes.Add(EAttackType.Earthquake);
                break;

            // Articuno, Zapdos and Moltres share a case with no body, so all three return empty
            // lists even though GetPokemonElements gives each of them two elements.
            case EPokemonType.Articuno:
            case EPokemonType.Zapdos:
            case EPokemonType.Moltres:
                break;

            case EPokemonType.Dratini:
                attackTypes.Add(EAttackType.DragonBreath);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.Twister);
                attackTypes.Add(EAttackType.Wrap);
                break;

            case EPokemonType.Dragonair:
                attackTypes.Add(EAttackType.DragonBreath);
                attackTypes.Add(EAttackType.AquaTail);
                attackTypes.Add(EAttackType.DragonPulse);
                attackTypes.Add(EAttackType.Wrap);
                break;

            // Dragonite's list mixes elements. GetAttackElement maps SteelWing to Steel and
            // HyperBeam to Normal, alongside three Dragon attacks.
            case EPokemonType.Dragonite:
                attackTypes.Add(EAttackType.SteelWing);
                attackTypes.Add(EAttackType.DragonBreath);
                attackTypes.Add(EAttackType.DragonPulse);
                attackTypes.Add(EAttackType.DragonClaw);
                attackTypes.Add(EAttackType.HyperBeam);
                break;

            // Mewtwo and Mew also return empty lists. With Ditto and the three cases above, six
            // EPokemonType values have a case here that adds nothing.
            case EPokemonType.Mewtwo:
            case EPokemonType.Mew:
                break;
        }


        // Returned as built, possibly empty. GetAttack turns each EAttackType into its Attack
        // object, or null for a value outside PokedexController's array.
        return attackTypes;
    }

    /// <summary>
    /// Reads the max CP for an EPokemonType from a table loaded on first use, indexed exactly like
    /// GetPokemonStats.
    /// </summary>
    public int GetPokemonMaxCP(EPokemonType pokemon)
    {
        // An empty list means the maxCP asset has not been read. After a successful first load the
        // list holds 151 values and this check is skipped.
        if(m_MaxCP.Count <= 0)
        {
            LoadMaxCPTable();
        }

        // Example: enum value 25 reads index 24, the 25th line of the asset. A value of 0 or above
        // 151 falls outside the list, and the indexer on the next line throws
        // ArgumentOutOfRangeException.
        int index = (int)pokemon - 1;
        return m_MaxCP[index];
    }    

    /// <summary>
    /// Fills m_MaxCP with one integer per line of the maxCP asset, in file order, so list position
    /// i holds the value for enum value i + 1.
    /// </summary>
    void LoadMaxCPTable()
    {
        // Resources.Load returns null if the asset is in no Resources folder, and file.text then
        // throws.
        TextAsset file = Resources.Load<TextAsset>("maxCP");
        // As in LoadPokemonStats, a Windows line ending leaves '\r' on each line, which int.Parse
        // accepts as trailing white space.
        string[] lines = file.text.Split('\n');

        // Reads the first 151 lines only, so extra lines such as the empty string after a final
        // newline are skipped. A file with fewer lines throws IndexOutOfRangeException after part
        // of the list has been filled.
        for(int i = 0; i < 151; ++i)
        {
            // Each line must hold only an integer; int.Parse throws FormatException on a blank or
            // non-numeric line among the first 151.
            m_MaxCP.Add(int.Parse(lines[i]));
        }
    }
    #endregion User Data
}
