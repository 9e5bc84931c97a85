/*
 * Shows one Pokédex entry at a time, chosen by currentIndex in the range 1 to 151. The browse
 * methods move the index, play the browse sound and call DisplayPokemon. DisplayPokemon destroys
 * the old attack rows and fills the labels, icon and element badges from DataBinder and
 * PokedexController. It then builds one row per attack in the fast or charge list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class GalleryController : MonoBehaviour {

    public int currentIndex;

    public List<GameObject> FastAttackList = new List<GameObject>();
    public List<GameObject> ChargeAttackList = new List<GameObject>();
    public List<GameObject> PokemonElements = new List<GameObject>();

    public Text IndexDisplay;
    public Text NameDisplay;
    public Text CPDisplay;

    public Transform FastListContent;
    public Transform ChargeListContent;

    public GameObject AttackPrefab;

    public GameObject NextButton;
    public GameObject PreviousButton;

    public Image PokemonImage;

    public GameObject Element1;
    public GameObject Element2;
    public GameObject Element3;

    private void Start() {
        currentIndex = 1;
        DisplayPokemon((EPokemonType)currentIndex);
    }

    public void DisplayPokemon(EPokemonType pokemonType) {
        ClearLists();

        // The number label and element badges come from currentIndex, while the name, CP, icon and
        // attacks come from the argument, so the two must match for one consistent entry.
        IndexDisplay.text = "#"+currentIndex;
        NameDisplay.text = AddSpacesToSentence(pokemonType.ToString());
        CPDisplay.text = DataBinder.Instance.GetPokemonMaxCP(pokemonType).ToString();
        // Icons are looked up by position, so type value 1 reads m_PokemonIcons[0].
        PokemonImage.overrideSprite = PokedexController.Instance.m_PokemonIcons[((int)pokemonType) - 1];

        List<EAttackType> attacks = DataBinder.Instance.GetPokemonAttacks(pokemonType);

        int fastIndex = 0;
        int chargeIndex = 0;
        foreach (EAttackType atk in attacks) {
            GameObject ins = Instantiate(AttackPrefab);
            // Attack values below 42 go to the fast list and all others to the charge list.
            if((int)atk < 42) {
                ins.transform.parent = FastListContent;
                // Rows stack downward 40 units apart, and each list counts from zero on its own,
                // so the third fast attack sits at y = -80.
                ins.transform.localPosition = new Vector3(0, -(fastIndex * 40));
                ins.transform.localScale = Vector3.one;
                ins.GetComponent<AttackEntryController>().Setup(atk);
                FastAttackList.Add(ins);
                fastIndex++;
            }
            else {
                ins.transform.parent = ChargeListContent;
                ins.transform.localPosition = new Vector3(0, -(chargeIndex * 40));
                ins.transform.localScale = Vector3.one;
                ins.GetComponent<AttackEntryController>().Setup(atk);
                ChargeAttackList.Add(ins);
                chargeIndex++;
            }
        }

        LoadPokemonElements();

        //Browsing
        NextButton.SetActive(false);
        PreviousButton.SetActive(false);
        // Both buttons are hidden just above, so each is shown only when a step in its direction
        // stays inside 1 to 151.
        if (currentIndex < 151)
            NextButton.SetActive(true);
        if (currentIndex > 1)
            PreviousButton.SetActive(true);
    }

    /// <summary>
    /// Shows one centred badge for a single element, or two side by side for two elements. With no
    /// elements, all three stay hidden after ClearElements.
    /// </summary>
    public void LoadPokemonElements() {
        ClearElements();

        List<EElement> pokemonElements = DataBinder.Instance.GetPokemonElements((EPokemonType)currentIndex);

        switch (pokemonElements.Count) {
            case 0: {
                    break;
                }
            case 1: {
                    Element3.SetActive(true);
                    // Element values are read as powers of two and turned into a sprite index by
                    // log base 2, so value 8 gives m_Elements[3].
                    Element3.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)pokemonElements[0], 2)];
                    break;
                }
            case 2: {
                    Element1.SetActive(true);
                    Element2.SetActive(true);
                    Element1.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)pokemonElements[0], 2)];
                    Element2.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)pokemonElements[1], 2)];
                    break;
                }
        }
    }

    public void ClearElements() {
        Element1.SetActive(false);
        Element2.SetActive(false);
        Element3.SetActive(false);
    }

    /// <summary>
    /// Inserts a space before each uppercase letter that does not already follow a space, so MrMime
    /// becomes Mr Mime; the first character is copied as is.
    /// </summary>
    string AddSpacesToSentence(string text) {
        StringBuilder newText = new StringBuilder(text.Length * 2);
        newText.Append(text[0]);
        for (int i = 1; i < text.Length; i++) {
            if (char.IsUpper(text[i]) && text[i - 1] != ' ')
                newText.Append(' ');
            newText.Append(text[i]);
        }
        return newText.ToString();
    }

    public void ClearLists() {
        // Destroy takes effect at the end of the frame, so the lists are cleared right afterwards
        // to drop the references at once.
        for (int i = FastAttackList.Count - 1; i >= 0; i--) {
            Destroy(FastAttackList[i]);
        }
        FastAttackList.Clear();
        for (int i = ChargeAttackList.Count - 1; i >= 0; i--) {
            Destroy(ChargeAttackList[i]);
        }
        ChargeAttackList.Clear();
    }

    public void Next() {
        // Increments first and undoes it at the top, so pressing Next on entry 151 leaves both the
        // view and the sound unchanged.
        currentIndex+=1;
        if(currentIndex > 151) {
            currentIndex = 151;
            return;
        }
        SoundController.Instance.PlayClip("browse");
        DisplayPokemon((EPokemonType)currentIndex);
    }

    public void Previous() {
        currentIndex-=1;
        if(currentIndex <1) {
            currentIndex = 1;
            return;
        }
        SoundController.Instance.PlayClip("browse");
        DisplayPokemon((EPokemonType)currentIndex);
    }

    public void First() {
        currentIndex = 1;
        SoundController.Instance.PlayClip("browse");
        DisplayPokemon((EPokemonType)currentIndex);
    }

    public void Last() {
        currentIndex = 151;
        SoundController.Instance.PlayClip("browse");
        DisplayPokemon((EPokemonType)currentIndex);
    }
}
