/*
 * Runs the calculator panel against creatures placed with Store and ranks them against an enemy
 * kind and CP. The tests check the empty message, that rows are sorted by efficiency and that
 * element matchups decide ties. They also check that the tables read the same under a culture that
 * writes decimals with a comma.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

public class CalculatorTests : SceneTest
{
    List<EntryController> Rows()
    {
        // Reads the EntryController rows under the calculator's EntryContent list.
        return Rows<EntryController>(Scene.Calculator.EntryContent);
    }

    [Fact]
    public void CalculatorRanksStoredCreaturesAgainstTheEnemy()
    {
        // Enemy: Charmander (option 4) at CP 500.
        Act("Pokedex.OpenCalculator", "Calculator.PokemonKind = 4", "Calculator.CPField = 500", "Calculator.Calculate");
        // With nothing stored, the calculation shows the empty message and no rows.
        Assert.True(Scene.Calculator.NoPokemonMessage.activeInHierarchy);
        Assert.Empty(Rows());

        Store("Bulby", EPokemonType.Bulbasaur, 500, EAttackType.VineWhip, EAttackType.SludgeBomb);
        Store("Squirty", EPokemonType.Squirtle, 900, EAttackType.Bubble, EAttackType.AquaTail);
        Store("Sparky", EPokemonType.Pikachu, 300, EAttackType.ThunderShock, EAttackType.Thunderbolt);
        Act("Calculator.Calculate");
        Assert.False(Scene.Calculator.NoPokemonMessage.activeInHierarchy);
        List<EntryController> rows = Rows();
        Assert.Equal(3, rows.Count);
        // Each row's ID indexes this array, so the stored order Bulby, Squirty, Sparky must match
        // IDs 1 to 3; slot 0 is unused.
        Assert.All(rows, r => Assert.Equal(r.Name.text, new[] { "", "Bulby", "Squirty", "Sparky" }[int.Parse(r.ID.text)]));
        List<double> efficiencies = rows.Select(r => double.Parse(r.Efficiency.text)).ToList();
        // Efficiencies must already be in descending order.
        Assert.Equal(efficiencies.OrderByDescending(e => e), efficiencies);
        Assert.All(rows, r => Assert.StartsWith("Focus on", r.Suggestion.text));

        // An empty CP field yields no rows.
        Act("Calculator.CPField =", "Calculator.Calculate");
        Assert.Empty(Rows());
    }

    [Fact]
    public void ACreatureStrongAgainstTheEnemyRanksAboveAnOtherwiseEqualOne()
    {
        // Water attacks Fire at 1.25 and Fire attacks Water at 0.8; Normal meets Fire at 1 both ways.
        // Dark attacks match neither creature's element.
        Store("Normal", EPokemonType.Rattata, 500, EAttackType.Bite, EAttackType.DarkPulse);
        // Same CP and attacks as Normal, so only Squirtle's element can lift it above Rattata.
        Store("Water", EPokemonType.Squirtle, 500, EAttackType.Bite, EAttackType.DarkPulse);
        Act("Pokedex.OpenCalculator", "Calculator.PokemonKind = 4", "Calculator.CPField = 500", "Calculator.Calculate");
        Assert.Equal(new[] { "Water", "Normal" }, Rows().Select(r => r.Name.text));
    }

    [Fact]
    public void TablesReadTheSameWhereACommaSeparatesDecimals()
    {
        CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        // Comma for decimals and dot for groups, so a parse that follows the current culture would
        // misread a value like 0.60482366.
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo before = CultureInfo.CurrentCulture;
        // Clearing the private m_Instance makes DataBinder read its tables again under the comma
        // culture; the finally clears it again so later tests do not keep this instance.
        FieldInfo binder = typeof(DataBinder).GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic);
        CultureInfo.CurrentCulture = comma;
        try
        {
            binder.SetValue(null, null);
            Assert.Equal(0.60482366f, DataBinder.Instance.GetCPMultiplierPerLevel(20.5f));
            // The calculator reads its table when first opened: Water attacks Fire at 1.25.
            Act("Pokedex.OpenCalculator");
            Assert.Equal(1.25f, Scene.Calculator.ElementalModifiers[1, 0]);
        }
        finally
        {
            CultureInfo.CurrentCulture = before;
            binder.SetValue(null, null);
        }
    }
}
