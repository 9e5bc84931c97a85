/*
 * Checks DataBinder's lookups: base stats and max CP for the first and last kinds, Gengar's two
 * elements, the CP multiplier at half levels, and the level that a stardust cost gives.
 */
using System.Collections.Generic;
using Xunit;

public class DataBinderTests
{
    [Fact]
    public void TablesAreReadAtValueMinusOneAndDustCostsGiveLevels()
    {
        DataBinder data = DataBinder.Instance;
        PokemonStat first = data.GetPokemonStats(EPokemonType.Bulbasaur);
        PokemonStat last = data.GetPokemonStats(EPokemonType.Mew);
        Assert.Equal(new[] { 126, 126, 90 }, new[] { first.ATT, first.DEF, first.STA });
        Assert.Equal(new[] { 220, 220, 200 }, new[] { last.ATT, last.DEF, last.STA });
        Assert.Equal(1071, data.GetPokemonMaxCP(EPokemonType.Bulbasaur));
        Assert.Equal(3299, data.GetPokemonMaxCP(EPokemonType.Mew));
        Assert.Equal(new[] { EElement.Ghost, EElement.Poison }, data.GetPokemonElements(EPokemonType.Gengar));

        Assert.Equal(0.60482366f, data.GetCPMultiplierPerLevel(20.5f));
        Assert.Equal(0.79280395f, data.GetCPMultiplierPerLevel(40.5f));
        // 40.5 is in the multiplier table but 41 is not, and a missing level throws.
        Assert.Throws<KeyNotFoundException>(() => data.GetCPMultiplierPerLevel(41f));

        Assert.Equal(11, data.GetLevelByStardust(1300));
        Assert.Equal(39, data.GetLevelByStardust(10000));
        // A stardust cost with no entry gives level 1.
        Assert.Equal(1, data.GetLevelByStardust(1234));
    }
}
