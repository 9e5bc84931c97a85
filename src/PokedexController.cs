/*
 * Coordinates the app's screens: the first instance becomes Instance, loads the icon and element
 * sprites, syncs the sound buttons and opens the browse form. The Open methods switch between four
 * screens by activating one and deactivating the others. They refuse while the info panel is open
 * and, for all but the browse form, while BrowseForm.CanExit is false. GalleryController reads the
 * sprite arrays, and IVController drives the loading panel through LoadingPulse and EndLoading.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PokedexController : MonoBehaviour {

    /// <summary>
    /// Set by the first Awake only; later copies remove their component and leave this unchanged.
    /// </summary>
    public static PokedexController Instance;
    /// <summary>
    /// Filled by Resources.LoadAll in Setup; GalleryController indexes both arrays by position, so
    /// their order decides which sprite appears.
    /// </summary>
    public Sprite[] m_PokemonIcons;
    public Sprite[] m_Elements;
    public Attack[] m_Attacks;

    public GameObject SoundOn;
    public GameObject SoundOff;
    public BrowseFormController BrowseForm;
    public CalculatorController Calculator;
    public IVController IVController;
    public GameObject Gallery;
    public InfoController Info;

    public GameObject LoadingPanel;
    public Transform LoadingSprite;

	private void Awake() {
        if (!Instance) {
            Instance = this;
            Setup();
        }
        else {
            // Destroy(this) removes only this component, not its GameObject.
            Destroy(this);
        }
    }

    void Setup() {
        m_PokemonIcons = Resources.LoadAll<Sprite>("Icons/");
        m_Elements = Resources.LoadAll<Sprite>("Elements/");
        // Exactly one of the two sound buttons is active, matching SoundState.
        SoundOn.SetActive(SoundController.Instance.SoundState);
        SoundOff.SetActive(!SoundController.Instance.SoundState);
        LoadingPanel.SetActive(false);
        OpenBrowseForm();
    }

    public void MuteSound() {
        // A call while already muted does nothing, so Mute and the button swap happen only on a
        // real change.
        if (!SoundController.Instance.SoundState) {
            return;
        }
        SoundController.Instance.Mute();
        SoundOn.SetActive(SoundController.Instance.SoundState);
        SoundOff.SetActive(!SoundController.Instance.SoundState);
    }

    public void UnmuteSound() {
        if (SoundController.Instance.SoundState) {
            return;
        }
        SoundController.Instance.UnMute();
        SoundOn.SetActive(SoundController.Instance.SoundState);
        SoundOff.SetActive(!SoundController.Instance.SoundState);
    }

    public void LoadingPulse() {
        if (!LoadingPanel.activeInHierarchy)
            LoadingPanel.SetActive(true);
        // Turns the spinner 5 degrees per call; IVController calls it once per frame, so a full
        // turn takes 72 results.
        LoadingSprite.localRotation *= Quaternion.Euler(0, 0, -5);
    }

    public void EndLoading() {
        LoadingPanel.SetActive(false);
    }

    public void OpenBrowseForm() {
        // Returns early when this screen is already showing, so the sound and SetUp do not repeat.
        if (BrowseForm.gameObject.activeInHierarchy) {
            return;
        }
        if (Info.gameObject.activeInHierarchy) {
            return;
        }
        SoundController.Instance.PlayClip("Category");
        BrowseForm.gameObject.SetActive(true);
        Calculator.gameObject.SetActive(false);
        IVController.gameObject.SetActive(false);
        Gallery.SetActive(false);
        BrowseForm.SetUp();

    }

    public void OpenCalculator() {
        if (Calculator.gameObject.activeInHierarchy) {
            return;
        }
        // Leaving the browse form is blocked while it reports CanExit as false; OpenBrowseForm
        // itself has no such check.
        if (!BrowseForm.CanExit) {
            return;
        }
        if (Info.gameObject.activeInHierarchy) {
            return;
        }
        SoundController.Instance.PlayClip("Category");
        BrowseForm.gameObject.SetActive(false);
        Calculator.gameObject.SetActive(true);
        IVController.gameObject.SetActive(false);
        Gallery.SetActive(false);
        Calculator.Setup();     
    }

    public void OpenIV() {
        if (IVController.gameObject.activeInHierarchy) {
            return;
        }
        if (!BrowseForm.CanExit) {
            return;
        }
        if (Info.gameObject.activeInHierarchy) {
            return;
        }
        // There is no setup call here; IVController's own Start fills its dropdowns the first time
        // it becomes active.
        IVController.gameObject.SetActive(true);
        BrowseForm.gameObject.SetActive(false);
        Calculator.gameObject.SetActive(false);
        Gallery.SetActive(false);
        SoundController.Instance.PlayClip("Category");
    }

    public void OpenGallery() {
        if (Gallery.activeInHierarchy) {
            return;
        }
        if (!BrowseForm.CanExit) {
            return;
        }
        if (Info.gameObject.activeInHierarchy) {
            return;
        }
        IVController.gameObject.SetActive(false);
        BrowseForm.gameObject.SetActive(false);
        Calculator.gameObject.SetActive(false);
        Gallery.SetActive(true);
        SoundController.Instance.PlayClip("Category");
    }

    public void ToggleDisplayInfo() {
        SoundController.Instance.PlayClip("key");
        // A second toggle closes the panel without changing its text.
        if (Info.gameObject.activeInHierarchy) {
            Info.gameObject.SetActive(false);
            return;
        }
        string text = string.Empty;

        if (Calculator.gameObject.activeInHierarchy) {
            text = "Gym Battle Calculator\n"
                + "\nEnter the enemy's type and CP and click \"GO\"."
                + "\n"
                + "\nThe results are taken from your personal Pokémon pool and are listed in order of efficiency from best to worst."
                + "\n"
                + "\nThe Calculator takes into account Pokémon elements, Attack Elements, Attack DPS and CP.";
        }
        // These checks are not else-ifs, so if several screens were active the last match would
        // win; with none active, empty text is shown.
        if (BrowseForm.gameObject.activeInHierarchy) {
            text = "Pokémon List\n"
                + "\nUse this area to add new Pokémon to your list, browse your existing ones, edit them and delete them."
                + "\n"
                + "\nYou need to input values in all fields before you can submit a new Pokémon.";
        }
        if (IVController.gameObject.activeInHierarchy) {
            text = "IV Calculator\n"
                + "\nEnter the Pokémon's HP, CP, Type and Dust needed to Power up, in order to calculate its possible individual stats and get an estimate of how close to perfection it is."
                + "\n"
                + "\nClick Refine after leveling up a calculated pokemon to narrow down the range of results and get more accurate ratings.";
        }
        if (Gallery.activeInHierarchy) {
            text = "Pokédex\n"
            + "\nHere you can browse all existing Pokémon."
            + "\n"
            + "\nDisplayed are various statistics such as all possible attacks obtainable by each Pokémon, as well as the Maximum CP that they can reach."
            + "\n"
            + "\nMythic and Legendary Pokémon are yet to be registered.";
        }
        Info.Setup(text);
    }    
}
