/*
 * Finds which stamina, attack and defense values (0 to 15 each) fit a creature's observed HP and
 * CP at one level, using base stats and per-level multipliers from DataBinder. SetLevel keeps the
 * stamina values whose HP matches, then tests all 256 attack and defense pairs against the CP. A
 * non-empty prevData limits the hits to triples recorded half a level lower.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PokemonIV {

	public int STA;
	public int ATT;
	public int DEF;

	public int CP;
	public int HP;

	public int DustPrice;

	public float LevelMin;
	public float LevelMax;
	public float Level;

	public List<PokemonStat> prevData = new List<PokemonStat> ();

	public PokemonIV(EPokemonType pokemon, int hp,int cp,int dustPrice, float level, List<PokemonStat> cache = null) {
		this.HP = hp;
		this.CP = cp;
		this.DustPrice = dustPrice;

		PokemonStat ps = DataBinder.Instance.GetPokemonStats (pokemon);
		this.STA = ps.STA;
		this.ATT = ps.ATT;
		this.DEF = ps.DEF;

		if (cache != null) 
			this.prevData = cache;

		// With no level given, Level keeps its default and only the window LevelMin to LevelMin +
		// 1.5 is set, so SetLevel must be called later to get candidates.
		if (level <= 0f) {
			this.LevelMin = DataBinder.Instance.GetLevelByStardust (dustPrice);
			this.LevelMax = this.LevelMin + 1.5f;
		} else {
			this.SetLevel (level);
		}

	}

	public float GetCompositeSTA(int iv) {
		return (STA + iv) * GetCpMultiplier ();
	}

	public float GetCompositeATT(int iv) {
		return (ATT + iv) * GetCpMultiplier ();
	}

	public float GetCompositeDEF(int iv) {
		return (DEF + iv) * GetCpMultiplier ();
	}

	/// <summary>
	/// All three composites share the multiplier m, so CP grows with m squared:
	/// sqrt(S·m)·(A·m)·sqrt(D·m) = m²·sqrt(S)·A·sqrt(D). Results below 10 are raised to 10.
	/// </summary>
	public float GetCp(int sta, int att, int def) {
		return Mathf.Max (10f,
			Mathf.Floor (
				0.1f
				* Mathf.Pow (GetCompositeSTA (sta), 0.5f) 
				* GetCompositeATT (att)
				* Mathf.Pow (GetCompositeDEF (def), 0.5f)
			)
		);
	}

	public float GetHp(int sta) {
		return Mathf.Max(10f, Mathf.Floor(GetCompositeSTA(sta)));
	}

	public float GetCpMultiplier() {
		return DataBinder.Instance.GetCPMultiplierPerLevel (this.Level);
	}


	public bool CheckPrevData(int att,int def,int sta) {
		if (prevData.Count <= 0)
			return true;

		for (int i = 0; i < prevData.Count; i++) {
			var data = prevData [i];
			if (this.Level == data.Level + 0.5f
				&& att == data.ATT
				&& def == data.DEF
				&& sta == data.STA)
				return true;
		}

		return false;
	}

	public List<PokemonStat> SetLevel(float level) {
		this.Level = level;

		var minimumHp = GetHp (0);
		var maximumHp = GetHp (15);

		// A null result means no stamina explains the HP. An empty list means stamina fits but no
		// attack and defense pair gives the CP.
		if (this.HP < minimumHp || this.HP > maximumHp) {
			return null;
		}

		List<int> StaInference = new List<int> ();
		for (int i = 0; i < 16; i++)
			if (GetHp (i) == this.HP)
				StaInference.Add (i);

		if (StaInference.Count <= 0) {
			return null;
		}

		List<PokemonStat> stats = new List<PokemonStat> ();

		for (int i = 0; i < StaInference.Count; i++) {
			for (int j = 0; j < 16; j++) {
				for (int k = 0; k < 16; k++) {
					// Here k is attack and j is defense. CheckPrevData takes (att, def, sta) while
					// PokemonStat takes (STA, ATT, DEF), so each call orders the same three values
					// differently.
					int tempCP = (int)GetCp (StaInference [i], k, j);
					if (tempCP == this.CP && CheckPrevData(k, j, StaInference[i])) {
						stats.Add (new PokemonStat (StaInference [i], k, j));
					}
				}
			}
		}

		return stats;
	}
}

public class PokemonStat {
	public int STA;
	public int ATT;
	public int DEF;
	public float Level;
	public int PokemonType;

	public PokemonStat() {

	}

	public PokemonStat(int STA,int ATT,int DEF) {
		this.STA = STA;
		this.ATT = ATT;
		this.DEF = DEF;
	}
}
