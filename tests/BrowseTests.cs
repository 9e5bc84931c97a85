/*
 * Drives the Browse panel with text actions through SceneTest's Act and Store, the way a user
 * would. The tests check what the panel shows and what DataController.Instance.myPokemons holds.
 * They also check that records survive a Reload and that navigation behaves at the ends of the
 * list and while it is empty.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BrowseTests : SceneTest
{
    /// <summary>
    /// kind, quick and charge are dropdown option numbers, not enum values.
    /// </summary>
    void Add(string name, int kind, int cp, int quick, int charge)
    {
        Act("Browse.SwitchToAddForm", "Browse.NameField = " + name, "Browse.PokemonKind = " + kind, "Browse.CPInputField = " + cp,
            "Browse.PrimaryAttack = " + quick, "Browse.SecondaryAttack = " + charge, "Browse.SubmitAdd", "Browse.AcceptSubmission");
    }

    [Fact]
    public void ListAddsBrowsesEditsDeletesAndKeepsTheRecords()
    {
        BrowseFormController browse = Scene.Browse;
        // Submitting without a name or CP stores nothing and leaves the add form's submit button
        // showing.
        Act("Browse.SwitchToAddForm", "Browse.PokemonKind = 1", "Browse.PrimaryAttack = 36", "Browse.SecondaryAttack = 76", "Browse.SubmitAdd");
        Assert.Empty(DataController.Instance.myPokemons);
        Assert.True(browse.AddSubmit.activeInHierarchy);
        Act("Browse.FirstPokemon");

        // Quick option 36 is Tackle; charge option 76 is enum value 117, Sludge Bomb.
        Add("Bulby", 1, 500, 36, 76);
        // Option 25 shows as "25. Pikachu" with the sprite 025_Pikachu; the second record is #2,
        // the last one, so Next is hidden.
        Add("Sparky", 25, 300, 37, 85);
        Assert.Equal(new[] { "#2", "Sparky", "300", "25. Pikachu", "Thunder Shock", "Thunderbolt" },
            new[] { browse.IndexDisplay.text, browse.NameDisplay.text, browse.CPDisplay.text, browse.PokemonKind.captionText.text, browse.PrimaryAttack.captionText.text, browse.SecondaryAttack.captionText.text });
        Assert.Equal("025_Pikachu", browse.PokemonImage.overrideSprite.name);
        Assert.False(browse.NextButton.activeInHierarchy);

        Act("Browse.PreviousPokemon");
        Assert.Equal("Bulby", browse.NameDisplay.text);
        Assert.True(browse.NextButton.activeInHierarchy);
        // On the first record, Previous is hidden and Next is shown.
        Assert.False(browse.PreviousButton.activeInHierarchy);
        Act("Browse.NextPokemon");
        Assert.Equal("Sparky", browse.NameDisplay.text);
        Act("Browse.FirstPokemon");
        Assert.Equal("#1", browse.IndexDisplay.text);
        Act("Browse.LastPokemon");
        Assert.Equal("#2", browse.IndexDisplay.text);

        Act("Browse.SwitchToEditForm", "Browse.CPInputField = 350", "Browse.SubmitEdit");
        Assert.Equal("350", browse.CPDisplay.text);

        // Deleting the first record moves Sparky up to #1.
        Act("Browse.FirstPokemon", "Browse.DisplayWarning");
        Assert.True(browse.DeleteWarning.activeInHierarchy);
        Act("Browse.DeletePokemon");
        Assert.False(browse.DeleteWarning.activeInHierarchy);
        Assert.Equal(new[] { "#1", "Sparky" }, new[] { browse.IndexDisplay.text, browse.NameDisplay.text });

        // Records are written to db/myPokemon.json under persistentDataPath. After Reload, Sparky
        // holds quick 37 but charge 126, the enum value behind option 85.
        Assert.Contains("\"Sparky\"", File.ReadAllText(Application.persistentDataPath + "/db/myPokemon.json"));
        Reload();
        Pokemon kept = Assert.Single(DataController.Instance.myPokemons);
        Assert.Equal(new object[] { "Sparky", 25, 350, 37, 126 }, new object[] { kept.name, kept.PokemonType, kept.CP, kept.PrimaryAttack, kept.SecondaryAttack });
    }

    [Fact]
    public void NavigationNeitherFailsOnAnEmptyListNorLeavesAnEdit()
    {
        BrowseFormController browse = Scene.Browse;
        // On an empty list this navigation runs before anything exists.
        Act("Browse.LastPokemon");
        Add("Bulby", 1, 500, 36, 76);
        Act("Browse.DisplayWarning", "Browse.DeletePokemon");
        // Stored while the emptied list showed nothing; the list shows it when it opens again.
        Store("Sparky", EPokemonType.Pikachu, 300, EAttackType.ThunderShock, EAttackType.Thunderbolt);
        Act("Pokedex.OpenCalculator", "Pokedex.OpenBrowseForm");
        Assert.Equal(new[] { "#1", "Sparky" }, new[] { browse.IndexDisplay.text, browse.NameDisplay.text });

        Add("Bulby", 1, 500, 36, 76);
        // Moving away and back during an edit still saves to the record on screen, so CP 550 goes
        // to Bulby at #2, and the stored order stays Sparky, Bulby.
        Act("Browse.SwitchToEditForm", "Browse.CPInputField = 550", "Browse.FirstPokemon", "Browse.LastPokemon", "Browse.SubmitEdit");
        Assert.Equal(new[] { "Sparky", "Bulby" }, DataController.Instance.myPokemons.Select(p => p.name));
        Assert.Equal(new[] { "#2", "550" }, new[] { browse.IndexDisplay.text, browse.CPDisplay.text });
    }
}
