/*
 * Runs the IV calculator on Bulbasaur, then refines after a power-up. It then checks that a blank
 * HP field or a changed creature kind leaves the refined rows unchanged. Rows joins each row into
 * "level/attack/defense/stamina" so whole lists compare with Equal.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class IVTests : SceneTest
{
    List<string> Rows()
    {
        return Rows<IVEntryController>(Scene.IV.ListContent).Select(r => string.Join("/", r.LEVEL.text, r.ATT.text, r.DEF.text, r.STA.text)).ToList();
    }

    [Fact]
    public void CalculateFindsTheTrueValuesAndRefineNarrowsThemAfterAPowerUp()
    {
        // Bulbasaur at level 20 with attack 15, defense 2, stamina 10; dust option 10 costs 2500.
        Act("Pokedex.OpenIV", "IV.PokemonKind = 1", "IV.HPField = 59", "IV.CPField = 569", "IV.DustPrice = 10", "IV.Calculate");
        List<string> first = Rows();
        Assert.Contains("20/15/2/10", first);
        Assert.StartsWith("Possible Combinations", Scene.IV.ResultForm.text);

        // The half-level power-up is expected to move the true row to 20.5 and shrink the list.
        Act("IV.HPField = 60", "IV.CPField = 583", "IV.Refine");
        List<string> refined = Rows();
        Assert.Contains("20.5/15/2/10", refined);
        Assert.True(refined.Count < first.Count);
        Assert.False(Scene.IV.ErrorMessage.activeInHierarchy);

        // A blank HP field on Calculate is expected to keep the refined rows.
        Act("IV.HPField =", "IV.Calculate");
        Assert.Equal(refined, Rows());

        Act("IV.HPField = 60", "IV.PokemonKind = 2", "IV.Refine");
        Assert.Equal(refined, Rows());
    }
}
