/*
 * Fills one result row's five text fields from strings the caller has already formatted;
 * DisplayRoutine calls Setup once per row.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntryController : MonoBehaviour
{
    public Text ID;
    public Text Name;
    public Text CP;
    public Text Suggestion;
    public Text Efficiency;

	public void Setup(string ID, string Name , string CP, string Suggestion, string efficiency)
    {
        this.ID.text = ID;
        this.Name.text = Name;
        this.CP.text = CP;
        this.Suggestion.text = Suggestion;
        this.Efficiency.text = efficiency;
    }
}
