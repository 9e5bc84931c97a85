/*
 * Opens each panel through Pokedex actions and checks that only one is visible at a time. It then
 * checks the info toggle and the sound icons.
 */
using Xunit;

public class PanelTests : SceneTest
{
    [Fact]
    public void PanelsOpenOneAtATimeWithHelpAndSound()
    {
        PokedexController pokedex = Scene.Pokedex;
        Act("Pokedex.OpenCalculator");
        Assert.True(pokedex.Calculator.gameObject.activeInHierarchy);
        Assert.False(pokedex.BrowseForm.gameObject.activeInHierarchy);
        Act("Pokedex.OpenIV");
        Assert.True(pokedex.IVController.gameObject.activeInHierarchy);
        // Opening the gallery must hide the IV panel opened just before.
        Act("Pokedex.OpenGallery");
        Assert.True(pokedex.Gallery.activeInHierarchy);
        Assert.False(pokedex.IVController.gameObject.activeInHierarchy);
        Act("Pokedex.OpenBrowseForm");
        Assert.True(pokedex.BrowseForm.gameObject.activeInHierarchy);

        // With the browse form switched to adding, opening the calculator is expected to keep it
        // hidden.
        Act("Browse.SwitchToAddForm", "Pokedex.OpenCalculator");
        Assert.False(pokedex.Calculator.gameObject.activeInHierarchy);
        Act("Browse.FirstPokemon");

        // While info is shown, the calculator stays hidden, and the info text starts with the list
        // heading.
        Act("Pokedex.ToggleDisplayInfo", "Pokedex.OpenCalculator");
        Assert.True(pokedex.Info.gameObject.activeInHierarchy);
        Assert.StartsWith("Pokémon List", pokedex.Info.text.text);
        Assert.False(pokedex.Calculator.gameObject.activeInHierarchy);
        Act("Pokedex.ToggleDisplayInfo");
        Assert.False(pokedex.Info.gameObject.activeInHierarchy);

        // Muting and unmuting swap which of the two sound icons is active.
        Act("Pokedex.MuteSound");
        Assert.False(pokedex.SoundOn.activeInHierarchy);
        Assert.True(pokedex.SoundOff.activeInHierarchy);
        Act("Pokedex.UnmuteSound");
        Assert.True(pokedex.SoundOn.activeInHierarchy);
        Assert.False(pokedex.SoundOff.activeInHierarchy);
    }
}
