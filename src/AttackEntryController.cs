/*
 * Fills one attack row: it looks up the attack data for the given attack kind, then shows the name
 * with spaces before capitals, and the damage, cooldown and dps to two decimals, along with the
 * attack's element icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttackEntryController : MonoBehaviour
{
    public Text Name;
    public Text Damage;
    public Text Speed;
    public Text DPS;

    public Image Element;

    public void Setup(EAttackType attackType)
    {
        Attack attack = DataBinder.Instance.GetAttack(attackType);
        Name.text = AddSpacesToSentence(attackType.ToString());
        Damage.text = attack.damage.ToString("F2");
        Speed.text = attack.cooldown.ToString("F2");
        DPS.text = attack.dps.ToString("F2");

        // Treats the element value as a power of two and uses its base-2 log as the icon index, so
        // 8 gives index 3.
        Element.overrideSprite = PokedexController.Instance.m_Elements[(int)Mathf.Log((int)attack.Element, 2)];
    }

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
}
