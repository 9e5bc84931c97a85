/*
 * Drives the gallery panel through Act as a user would and checks the first creature's number,
 * name, CP, element sprites and both attack lists. It then checks the entries after stepping
 * forward, at the last entry and back at the first. Names reads each row's name label in child
 * order, so each expected array also fixes the row order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GalleryTests : SceneTest
{
    List<string> Names(UnityEngine.Transform list)
    {
        return Rows<AttackEntryController>(list).Select(r => r.Name.text).ToList();
    }

    [Fact]
    public void CatalogueShowsEachCreatureWithItsQuickAndChargeAttacks()
    {
        GalleryController gallery = Scene.Gallery;
        Act("Pokedex.OpenGallery");
        Assert.Equal(new[] { "#1", "Bulbasaur", "1071" }, new[] { gallery.IndexDisplay.text, gallery.NameDisplay.text, gallery.CPDisplay.text });
        Assert.Equal(new[] { "02_Grass", "06_Poison" }, new[] { gallery.Element1, gallery.Element2 }.Select(e => e.GetComponent<UnityEngine.UI.Image>().overrideSprite.name));
        Assert.Equal(new[] { "Tackle", "Vine Whip" }, Names(gallery.FastListContent));
        Assert.Equal(new[] { "Sludge Bomb", "Seed Bomb", "Power Whip" }, Names(gallery.ChargeListContent));
        // Rows keeps child order, so index 0 is the first quick attack row, Tackle.
        AttackEntryController tackle = Rows<AttackEntryController>(gallery.FastListContent)[0];
        // The expected DPS equals damage over speed: 12.00 / 1.10 ≈ 10.91.
        Assert.Equal(new[] { "12.00", "1.10", "10.91", "04_Normal" }, new[] { tackle.Damage.text, tackle.Speed.text, tackle.DPS.text, tackle.Element.overrideSprite.name });

        // Fifteen Next steps move from #1 to #16.
        for (int i = 1; i < 16; i++)
            Act("Gallery.Next");
        Assert.Equal("Pidgey", gallery.NameDisplay.text);
        Assert.Equal(new[] { "Tackle", "Quick Attack" }, Names(gallery.FastListContent));
        Assert.Contains("Aerial Ace", Names(gallery.ChargeListContent));

        Act("Gallery.Last");
        Assert.Equal("#151", gallery.IndexDisplay.text);
        Assert.False(gallery.NextButton.activeInHierarchy);
        // Next is invoked even though its button is hidden, and Act still requires a null result
        // with Mew shown.
        Act("Gallery.Next");
        Assert.Equal("Mew", gallery.NameDisplay.text);

        Act("Gallery.First");
        Assert.Equal("#1", gallery.IndexDisplay.text);
        Assert.False(gallery.PreviousButton.activeInHierarchy);
    }
}
