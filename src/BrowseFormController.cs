/*
 * Runs a form that shows one stored record at a time from DataController.Instance.myPokemons.
 * currentIndex picks the record, DisplayPokemon fills the read-only view from it and decides which
 * Next, Previous and Add buttons show, and ClearDisplays blanks every widget before each redraw.
 * The flags inWarning, inEdit and inAdd gate the navigation and mode methods, and CanExit is true
 * only when all three are false. Edits run SwitchToEditForm then SubmitEdit, additions run
 * SwitchToAddForm, SubmitAdd then AcceptSubmission, and deletions run DisplayWarning then
 * DeletePokemon, each saving through DataController. The primary attack dropdown value is stored
 * as is, and the secondary one with 41 added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class BrowseFormController : MonoBehaviour
{
    public InputField NameField;
    public Text NameDisplay;
    public Dropdown PokemonKind;
    public Image PokemonImage;
    public GameObject Element1;
    public GameObject Element2;
    public GameObject Element3;
    public InputField CPInputField;
    public Text CPDisplay;
    public Dropdown PrimaryAttack;
    public Dropdown SecondaryAttack;

    public Image primaryAttackElement;
    public Image secondaryAttackElement;

    /// <summary>
    /// Position in myPokemons of the record on display. It can become -1 when the list empties, so
    /// SetUp, DisplayPokemon, DeletePokemon and SwitchToEditForm check its range before using it.
    /// </summary>
    private int currentIndex = 0;

    public GameObject NextButton;
    public GameObject PreviousButton;

    public GameObject DeleteWarning;

    /// <summary>
    /// Set while the delete confirmation is open; the navigation and mode-switch methods return
    /// early while it is true.
    /// </summary>
    public bool inWarning = false;
    public bool inEdit = false;
    public bool inAdd = false;

    public bool CanExit { get { return !inAdd && !inWarning && !inEdit; } }

    public GameObject DeleteButton;
    public GameObject EditButton;
    public GameObject SubmitButton;
    public Text IndexDisplay;
    public GameObject AddSubmit;
    public GameObject AddButton;

    public GameObject Form;
    public GameObject ConfirmSubmission;

    /// <summary>
    /// Called when the form is shown again. An out-of-range currentIndex snaps to the last record,
    /// or to -1 for an empty list, and a record is shown only if one exists.
    /// </summary>
    public void SetUp()
    {
        ClearDisplays();
        NextButton.SetActive(false);
        PreviousButton.SetActive(false);
        if(currentIndex < 0 || currentIndex >= DataController.Instance.myPokemons.Count)
        {
            currentIndex = DataController.Instance.myPokemons.Count - 1;
        }

        if (DataController.Instance.myPokemons.Count > 0)
            DisplayPokemon(currentIndex);
    }

    // Use this for initialization
    void Start ()
    {
        PokemonKind.ClearOptions();
        PrimaryAttack.ClearOptions();
        SecondaryAttack.ClearOptions();

        // Option 0 is "None", so option k carries enum name k-1, labelled "k. Name". The option
        // value itself is what records store as PokemonType.
        string[] pokemonTypeList = System.Enum.GetNames(typeof(EPokemonType));
        // populate dropdown
        int index = 0;
        PokemonKind.options.Add(new Dropdown.OptionData { text = "None" });
        PokemonKind.captionText.text = "None";
        foreach (string pokemonType in pokemonTypeList)
        {
            index++;
            PokemonKind.options.Add(new Dropdown.OptionData { text = index + ". " + pokemonType });
        }
        
        NameField.text = string.Empty;
        PokemonKind.value = 0;

        // populate attacks
        PrimaryAttack.options.Add(new Dropdown.OptionData { text = "None" });
        SecondaryAttack.options.Add(new Dropdown.OptionData { text = "None" });
        PrimaryAttack.captionText.text = "None";
        SecondaryAttack.captionText.text = "None";

        

        string[] specialAttackTypeList = System.Enum.GetNames(typeof(EAttackType));
        // populate dropdown
        index = 0;
        foreach (string specialAttackType in specialAttackTypeList)
        {
            index++;
            // The primary list takes enum positions 0 to 40, which gives 41 names after "None".
            if (index > 41)
                break;
            PrimaryAttack.options.Add(new Dropdown.OptionData { text = AddSpacesToSentence(specialAttackType) });
        }
        // The secondary list starts at enum position 41, so its option 1 shows that name. Records
        // store the option plus 41, so option 3 is stored as 44.
        index = 41;
        for (; index < specialAttackTypeList.Length; index++)
        {
            SecondaryAttack.options.Add(new Dropdown.OptionData { text = AddSpacesToSentence(specialAttackTypeList[index]) });
        }
        PrimaryAttack.value = 0;
        SecondaryAttack.value = 0;
        ClearDisplays();
        NextButton.SetActive(false);
        PreviousButton.SetActive(false);
        AddButton.SetActive(false);
        // Try to display the first Pokemon in the list
        if (DataController.Instance.myPokemons.Count > 0)
            DisplayPokemon(currentIndex);
        else
            AddButton.SetActive(true);
    }

    /// <summary>
    /// Puts a space before each capital after the first character unless a space already precedes
    /// it, so "HeavyHit" gives "Heavy Hit" and "AB" gives "A B". An empty string throws at text[0].
    /// </summary>
    private string AddSpacesToSentence(string text)
    {
        System.Text.StringBuilder newText = new System.Text.StringBuilder(text.Length * 2);
        newText.Append(text[0]);
        for (int i = 1; i < text.Length; i++)
        {
            if (char.IsUpper(text[i]) && text[i - 1] != ' ')
                newText.Append(' ');
            newText.Append(text[i]);
        }
        return newText.ToString();
    }

    /// <summary>
    /// Blanks the view between records: texts are emptied, the attack and kind pictures are made
    /// invisible with zero alpha, the dropdowns go to "None", and the element icons and index label
    /// are hidden.
    /// </summary>
    private void ClearDisplays()
    {
        NameDisplay.text = string.Empty;
        CPDisplay.text = string.Empty;

        NameField.text = string.Empty;
        CPInputField.text = string.Empty;

        primaryAttackElement.color = new Color(1f, 1f, 1f, 0f);
        secondaryAttackElement.color = new Color(1f, 1f, 1f, 0f);

        PrimaryAttack.value = 0;
        SecondaryAttack.value = 0;
        PrimaryAttack.captionText.text = "None";
        SecondaryAttack.captionText.text = "None";

        PokemonKind.value = 0;
        PokemonKind.captionText.text = "None";

        ClearElements();
        PokemonImage.overrideSprite = null;
        PokemonImage.color = new Color(1, 1, 1, 0);

        IndexDisplay.gameObject.SetActive(false);
    }

    /// <summary>
    /// The label shows id+1 even for an out-of-range id, but the fields and currentIndex change
    /// only for a valid one. The buttons then follow currentIndex: with 3 records at index 2,
    /// Previous and Add show and Next stays hidden.
    /// </summary>
    public void DisplayPokemon(int id)
    {
        ClearDisplays();
        IndexDisplay.gameObject.SetActive(true);
        IndexDisplay.text = "#" + (id + 1);
        if (id >= 0 && id < DataController.Instance.myPokemons.Count)
        {
            Pokemon pokemon = DataController.Instance.myPokemons[id];
            NameDisplay.text = pokemon.name;
            
            PokemonKind.value = pokemon.PokemonType;
            
            CPDisplay.text = pokemon.CP.ToString();
            
            PrimaryAttack.value = pokemon.PrimaryAttack;
            // Undoes the +41 storage offset, so a stored 45 selects option 4.
            SecondaryAttack.value = pokemon.SecondaryAttack - 41;

            LoadAttackElements();

            SetImage(pokemon.PokemonType);

            currentIndex = id;
        }
        NextButton.SetActive(false);
        PreviousButton.SetActive(false);
        AddButton.SetActive(false);

        if (DataController.Instance.myPokemons.Count - 1 > currentIndex)
            NextButton.SetActive(true);
        if (DataController.Instance.myPokemons.Count - 1 == currentIndex)
            AddButton.SetActive(true);
        if (currentIndex > 0)
            PreviousButton.SetActive(true);
    }

    /// <summary>
    /// Hides both attack icons, then shows one for each dropdown not on "None". Each icon comes
    /// from the element of the attack number that dropdown stands for (the secondary one plus 41),
    /// using its base-2 log as the icon index, so element 4 gives icon 2.
    /// </summary>
    public void LoadAttackElements()
    {
        primaryAttackElement.color = new Color(1f, 1f, 1f, 0f);
        secondaryAttackElement.color = new Color(1f, 1f, 1f, 0f);

        if(PrimaryAttack.value > 0)
        {
            EElement element = DataBinder.Instance.GetAttackElement((EAttackType)PrimaryAttack.value);
            primaryAttackElement.overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)element, 2)];
            primaryAttackElement.color = new Color(1f, 1f, 1f, 1f);
        }
        if (SecondaryAttack.value > 0)
        {
            EElement element = DataBinder.Instance.GetAttackElement((EAttackType)(SecondaryAttack.value + 41));
            secondaryAttackElement.overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)element, 2)];
            secondaryAttackElement.color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Redraws the picture and element icons from the kind dropdown's current value.
    /// </summary>
    public void SetImage()
    {
        SetImage(PokemonKind.value);
    }

    /// <summary>
    /// id is a kind dropdown value. A value of 0 means "None" and hides the picture; otherwise icon
    /// id-1 is used and the elements come from EPokemonType id, so id 5 gives icon 4.
    /// </summary>
    public void SetImage(int id)
    {
        int index = id - 1;
        if (index < 0)
        {
            PokemonImage.overrideSprite = null;
            PokemonImage.color = new Color(1, 1, 1, 0);
            return;
        }

        PokemonImage.overrideSprite = PokedexController.Instance.m_PokemonIcons[index];
        PokemonImage.color = new Color(1, 1, 1, 1);
        ClearElements();
        List<EElement> elements = DataBinder.Instance.GetPokemonElements((EPokemonType)(index + 1));
        // One element goes in the Element3 slot and two go in Element1 and Element2; any other
        // count leaves all three hidden.
        switch(elements.Count)
        {
            case 0:
                break;
            case 1:
                Element3.SetActive(true);
                Element3.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)elements[0], 2)];
                break;
            case 2:
                Element1.SetActive(true);
                Element2.SetActive(true);
                Element1.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)elements[0], 2)];
                Element2.GetComponent<Image>().overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)elements[1], 2)];
                break;
        }
    }

    public void ClearElements()
    {
        Element1.SetActive(false);
        Element2.SetActive(false);
        Element3.SetActive(false);
    }

    /// <summary>
    /// Only the warning blocks this; the edit and add modes hide the Next button instead. Past the
    /// last record the view is blanked and only the label, showing id+1, is set.
    /// </summary>
    public void NextPokemon()
    {
        if (inWarning)
            return;
        SoundController.Instance.PlayClip("browse");
        ClearDisplays();
        DisplayPokemon(currentIndex + 1);

    }

    /// <summary>
    /// Jumps to the final record and leaves add mode if it was open. It is blocked in edit mode as
    /// well as during the warning.
    /// </summary>
    public void LastPokemon()
    {
        if (inWarning || inEdit)
            return;
        SoundController.Instance.PlayClip("browse");
        ClearDisplays();
        DisplayPokemon(DataController.Instance.myPokemons.Count - 1);
        if (inAdd)
            CancelAdd();
    }

    public void FirstPokemon()
    {
        if (inWarning || inEdit)
            return;
        SoundController.Instance.PlayClip("browse");
        ClearDisplays();
        DisplayPokemon(0);
        if (inAdd)
            CancelAdd();
    }

    /// <summary>
    /// In add mode no record is shown, so the step back lands on currentIndex itself: at 2,
    /// nextIndex goes to 1 and then back to 2, and add mode ends first.
    /// </summary>
    public void PreviousPokemon()
    {
        if (inWarning)
            return;

        int nextIndex = currentIndex - 1;
        if (inAdd)
        {
            nextIndex++;
            CancelAdd();
        }
        SoundController.Instance.PlayClip("browse");
        ClearDisplays();
        DisplayPokemon(nextIndex);
    }

    /// <summary>
    /// Returns the widgets to the read-only view without saving or redrawing; callers show a record
    /// afterwards.
    /// </summary>
    public void CancelAdd()
    {
        inAdd = false;
        AddSubmit.SetActive(false);
        EditButton.SetActive(true);
        DeleteButton.SetActive(true);
        NameField.gameObject.SetActive(false);
        NameDisplay.gameObject.SetActive(true);
        CPInputField.gameObject.SetActive(false);
        CPDisplay.gameObject.SetActive(true);
        PokemonKind.interactable = false;
        PrimaryAttack.interactable = false;
        SecondaryAttack.interactable = false;
    }

    /// <summary>
    /// Opens the delete confirmation only when at least one record exists.
    /// </summary>
    public void DisplayWarning()
    {
        if (inWarning)
            return;
        if (DataController.Instance.myPokemons.Count <= 0)
            return;
        inWarning = true;
        SoundController.Instance.PlayClip("key");
        DeleteWarning.SetActive(true);
    }

    public void CancelWarning()
    {
        inWarning = false;
        SoundController.Instance.PlayClip("key");
        DeleteWarning.SetActive(false);
    }

    /// <summary>
    /// Removes and saves the record at currentIndex, then shows the one now in that slot or the new
    /// last one, so deleting index 2 of 3 shows index 1. An emptied list leaves currentIndex at -1
    /// with nothing shown, and the warning closes either way.
    /// </summary>
    public void DeletePokemon()
    {
        if (currentIndex >= 0 && currentIndex < DataController.Instance.myPokemons.Count)
        {
            DataController.Instance.myPokemons.RemoveAt(currentIndex);
            DataController.Instance.UpdateMyPokemons();
            ClearDisplays();
            if (currentIndex >= DataController.Instance.myPokemons.Count)
                currentIndex = DataController.Instance.myPokemons.Count - 1;
            if (currentIndex >= 0)
                DisplayPokemon(currentIndex);
        }

        CancelWarning();
    }

    /// <summary>
    /// Allowed only on a valid record outside the warning. The displayed name and CP text seed the
    /// input fields, and Previous and Next stay hidden until SubmitEdit redraws.
    /// </summary>
    public void SwitchToEditForm()
    {
        if (inWarning)
            return;
        if (inEdit)
            return;
        if (DataController.Instance.myPokemons.Count <= 0)
            return;
        if (currentIndex < 0)
            return;
        if (currentIndex >= DataController.Instance.myPokemons.Count)
            return;
        SoundController.Instance.PlayClip("key");
        EditButton.SetActive(false);
        DeleteButton.SetActive(false);
        inEdit = true;
        NameField.gameObject.SetActive(true);
        NameField.text = NameDisplay.text;
        NameDisplay.gameObject.SetActive(false);
        CPInputField.gameObject.SetActive(true);
        CPInputField.text = CPDisplay.text;
        CPDisplay.gameObject.SetActive(false);
        PokemonKind.interactable = true;
        PrimaryAttack.interactable = true;
        SecondaryAttack.interactable = true;
        PreviousButton.SetActive(false);
        NextButton.SetActive(false);
        SubmitButton.SetActive(true);
    }

    /// <summary>
    /// Replaces the record with a new object built from the widgets, so fields not set here, such
    /// as FavorAttack and CombatValue, are not carried over. CP keeps the new object's default
    /// unless the text parses as an integer. Without SubmitAdd's checks, a secondary "None" is
    /// stored as 41.
    /// </summary>
    public void SubmitEdit()
    {
        Pokemon temp = new Pokemon();
        temp.name = NameField.text;
        int outCP = 0;
        if (int.TryParse(CPInputField.text, out outCP))
            temp.CP = outCP;
        temp.PokemonType = PokemonKind.value;
        temp.PrimaryAttack = PrimaryAttack.value;
        temp.SecondaryAttack = SecondaryAttack.value + 41;
        DataController.Instance.myPokemons[currentIndex] = temp;
        DataController.Instance.UpdateMyPokemons();
        SubmitButton.SetActive(false);
        EditButton.SetActive(true);
        DeleteButton.SetActive(true);
        NameField.gameObject.SetActive(false);
        NameDisplay.gameObject.SetActive(true);
        CPInputField.gameObject.SetActive(false);
        CPDisplay.gameObject.SetActive(true);
        PokemonKind.interactable = false;
        PrimaryAttack.interactable = false;
        SecondaryAttack.interactable = false;
        inEdit = false;
        ClearDisplays();
        SoundController.Instance.PlayClip("key");
        DisplayPokemon(currentIndex);
    }

    /// <summary>
    /// Blanks the view and opens empty input fields for a new record; it is blocked during the
    /// warning or an edit.
    /// </summary>
    public void SwitchToAddForm()
    {

        if (inWarning)
            return;
        if (inEdit)
            return;
        ClearDisplays();
        SoundController.Instance.PlayClip("key");
        EditButton.SetActive(false);
        DeleteButton.SetActive(false);
        AddButton.SetActive(false);
        inAdd = true;
        NameField.gameObject.SetActive(true);
        NameDisplay.gameObject.SetActive(false);
        CPInputField.gameObject.SetActive(true);
        CPDisplay.gameObject.SetActive(false);
        PokemonKind.interactable = true;
        PrimaryAttack.interactable = true;
        SecondaryAttack.interactable = true;
        NextButton.SetActive(false);
        AddSubmit.SetActive(true);
    }

    /// <summary>
    /// Returns without doing anything unless a name, a kind and both attacks are chosen. The record
    /// is appended and saved by SubmitPokemon, shown as the last one, and covered by the
    /// confirmation panel; inAdd stays true until AcceptSubmission.
    /// </summary>
    public void SubmitAdd()
    {
        if (NameField.text == string.Empty)
            return;
        if (PokemonKind.value <= 0)
            return;
        if (PrimaryAttack.value <= 0)
            return;
        if (SecondaryAttack.value <= 0)
            return;
        Pokemon temp = new Pokemon();
        temp.name = NameField.text;
        int outCP = 0;
        if (int.TryParse(CPInputField.text, out outCP))
            temp.CP = outCP;
        temp.PokemonType = PokemonKind.value;
        temp.PrimaryAttack = PrimaryAttack.value;
        temp.SecondaryAttack = SecondaryAttack.value + 41;
        DataController.Instance.SubmitPokemon(temp);
        currentIndex = DataController.Instance.myPokemons.Count - 1;
        AddSubmit.SetActive(false);
        EditButton.SetActive(true);
        DeleteButton.SetActive(true);
        NameField.gameObject.SetActive(false);
        NameDisplay.gameObject.SetActive(true);
        CPInputField.gameObject.SetActive(false);
        CPDisplay.gameObject.SetActive(true);
        PokemonKind.interactable = false;
        PrimaryAttack.interactable = false;
        SecondaryAttack.interactable = false;
        ClearDisplays();
        DisplayPokemon(currentIndex);
        SoundController.Instance.PlayClip("submitComplete");

        Form.SetActive(false);
        ConfirmSubmission.SetActive(true);
    }

    /// <summary>
    /// Closes the confirmation panel, restores the form and ends add mode.
    /// </summary>
    public void AcceptSubmission()
    {
        Form.SetActive(true);
        ConfirmSubmission.SetActive(false);
        inAdd = false;
    }
}
